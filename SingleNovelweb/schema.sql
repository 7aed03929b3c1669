-- 数据库表结构与初始数据(MariaDB,库用 utf8mb4)
create table SingleBook_Admin (
  AdminID int not null auto_increment primary key,
  UserName varchar(50) not null,
  PassWord varchar(50) not null,
  ErrorCount int not null default 0,
  LastErrorDateTime datetime not null
);
create table SingleBook_Book (
  ID int not null auto_increment primary key,
  VID int not null default 0,
  Title varchar(200) not null,
  Content longtext not null,
  AddDate datetime not null,
  Hits int not null default 0
);
create table SingleBook_BookConfig (
  BookName varchar(100) not null,
  BookSubject varchar(200) not null,
  BookAuthor varchar(50) not null,
  BookKeywords varchar(200) not null,
  BookDescription text not null,
  BookStatus varchar(50) not null,
  IsEnableVolume tinyint(1) not null,
  IsEnableComment tinyint(1) not null
);
create table SingleBook_Comment (
  CID int not null auto_increment primary key,
  CBookID int not null,
  CContent text not null,
  CAddDate datetime not null,
  CUserName varchar(50) not null,
  CIP varchar(50) not null
);
create table SingleBook_Link (
  ID int not null auto_increment primary key,
  SiteName varchar(100) not null,
  SiteUrl varchar(200) not null,
  Sort int not null default 0,
  Contact varchar(100) not null
);
create table SingleBook_Volume (
  VID int not null auto_increment primary key,
  VName varchar(100) not null
);
-- 管理员 admin,密码 123456(MD5Hash.StrTOMD5 的结果)
insert into SingleBook_Admin(UserName, PassWord, ErrorCount, LastErrorDateTime) values('admin', 'E10ADC3949BA59ABBE56E057F20F883E', 0, '2000-01-01');
insert into SingleBook_BookConfig values('单本小说', '小说', '佚名', '小说', '一部小说。', '连载中', 0, 1);
