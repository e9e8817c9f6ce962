Create Table config(content text);
Create Table book(id integer primary key autoincrement, bname text, tel text, email text, ip text, bdate text, content text, reply text);
Create Table admin(admin text primary key, pass text, rank integer);
Create Table product(id integer primary key autoincrement, pname text, psize text, price1 real, pic text, pic1 text, viewnum integer default 0, adddate text, detail text, categoryid integer, sortsid integer);
Create Table news(newsid integer primary key autoincrement, newsname text, newscontent text, editor text, adddate text, editdate text);
Create Table category(categoryid integer primary key autoincrement, category text, categoryorder integer);
Create Table sorts(sortsid integer primary key autoincrement, sorts text, categoryid integer, sortsorder integer);
Create Table public_item(itemname text, imagepath text, url text, classid integer);
Insert Into config(content) Values('<p>SyriTia 公司简介。</p>');
-- the first administrator: admin / admin (md5, as modifyPwd hashes it)
Insert Into admin(admin, pass, rank) Values('admin', '21232F297A57A5A743894A0E4A801FC3', 1);
