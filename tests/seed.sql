Insert Into category(categoryid,category,categoryorder) Values(1,'电机',1),(2,'水泵',2);
Insert Into sorts(sortsid,sorts,categoryid,sortsorder) Values(1,'小型电机',1,1),(2,'大型电机',1,2);
Insert Into product(pname,psize,price1,pic,pic1,adddate,detail,categoryid,sortsid) Values
 ('电机甲','10kW',99.5,'a.jpg','a1.jpg','12/01/2026 10:00:00','<b>好电机</b>',1,1),
 ('电机乙','20kW',199,'b.jpg','','12/02/2026 10:00:00','',1,2),
 ('水泵丙','5kW',50,'c.jpg','','12/03/2026 10:00:00','',2,0),
 ('待删产品','',1,'gone.jpg','','12/04/2026 10:00:00','',2,0);
Insert Into product(pname,adddate,categoryid) With Recursive n(i) As (Select 1 Union All Select i+1 From n Where i<10) Select '配件'||i,'11/01/2026',2 From n;
Insert Into news(newsname,newscontent,editor,adddate) Values('开业新闻','第一行<br />第二行','张三','12/10/2026 10:00:00');
Insert Into public_item(itemname,imagepath,url,classid) Values('标志','logo.png','',1),('幻灯一','slide1.jpg','/aboutus.htm',2),('首页图','home.jpg','/product/index.aspx',3);
Insert Into book(bname,tel,email,ip,bdate,content) With Recursive n(i) As (Select 10 Union All Select i+1 From n Where i<26) Select 'visitor'||i,'','','127.0.0.1','12/0'||(i%9+1)||'/2026','留言'||i From n;
Insert Into book(bname,tel,email,ip,bdate,content) Values('李四','','lisi@example.com','127.0.0.1','12/05/2026 09:00:00','想了解水泵'),('删除测试','','','127.0.0.1','12/06/2026','请删除');
Insert Into admin(admin,pass,rank) Values('boss','CEB8447CC4AB78D2EC34CD9F11E4BED2',1),('chief','80DBF87F21BABC680482E0B37BFF584D',1),
 ('staff','1253208465B1EFA876F982D8A9E73EEF',2),('clerk','34776981FA47AA6CF3F2915D11BAE051',2);
