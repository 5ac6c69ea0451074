-- Tables of the Local chat service replacement: the tables and columns that the app's own SQL and
-- named methods name. Dates are UTC text 'yyyy-MM-dd HH:mm:ss.fff', so they compare as text the way
-- the app's literals ('yyyy-MM-dd HH:mm:ss') expect. Names that SQL Server compares without case
-- (user names, e-mails, hashtags) are NOCASE.

create table Users (
  User_Id text primary key, User0 text collate nocase not null, Password text default '', Email text collate nocase default '',
  Phone text default '', First_Name text default '', Last_Name text default '', Notch text default '',
  Company text default '', School text default '', City text default '', State text default '', Country text default '',
  Bio text default '', Settings_Image_0 text default '', Settings_Image_1 text default '',
  Header_Style text default '', Footer_Style text default '', Footer_Hide text default '',
  Heart_Redeem text default '', Paypal text default '', Phone_Verified text default '', Block_List text default '',
  Count_View integer default 0, Count_Live integer default 0, Followers integer default 0, Following integer default 0,
  Count_flower_Receive integer default 0, Count_Invite integer default 0,
  Count_Heart_Receive integer default 0, Count_Heart_Buy integer default 0, Count_Heart_Sell integer default 0,
  Count_Heart_Net integer default 0, Count_Heart_Send integer default 0,
  Admin_Level integer default 0, User_Level integer default 0, User_Level_1 integer default 0,
  Cookie text default '', Fcm_Token text default '', Start_Date text, Last_Date text,
  Latitude real, Longitude real, Location_Date text, Location_Event text default '');
create unique index Users_User0 on Users (User0);

-- Streams. StatusF: p started, a live (stream received), v ended. Public_PrivateF: p public, r private.
create table Chat (
  Chat_Id text primary key, User_Id text, User_Name text default '', User_Photo text default '',
  Create_Date text, Update_Date text, End_Date text, Comment text default '', Note0 text default '', Image_File text default '',
  Heart_Count integer default 0, Join_Count integer default 0, View_Count integer default 0, Message_Count integer default 0,
  Public_PrivateF text default 'p', Hash_Id text default '', Hash_Name text default '', StatusF text default 'p',
  Company text default '', Message_LockF text default 'u', Join_LockF text default 'u', User_Level integer default 0,
  HotF text default '', Flower_Count integer default 0, User_Level_1 integer default 0, Server_Id integer default 1,
  Auto_Score_1 integer default 0, Chat_Level integer default 0, Hot_Date text default '');

-- Who is in a stream. CreateF: c started it, j joined as broadcaster, r invited (private), v viewer.
create table Chat_User (
  Chat_Id text, User_Id text, User_Name text default '', User_Photo text default '',
  Heart_Count integer default 0, Flower_Count integer default 0, StatusF text default '', CreateF text default '',
  Join_Date text, primary key (Chat_Id, User_Id));

-- Stream messages. Message_InfoF: m a user's message, h/f/j an info line (hearts, flowers, joins).
create table Chat_Message (
  Chat_Id text, User_Id text, User_Name text default '', User_Photo text default '', Comment text default '',
  Message_InfoF text default 'm', Message_Index integer, Create_Date text);
create index Chat_Message_Chat on Chat_Message (Chat_Id, Message_Index);

create table Chat_Hash (Chat_Id text, Hash_Id text, primary key (Chat_Id, Hash_Id));

-- Type: c a user followed, h a hashtag followed, f a favourite stream, p a place.
create table Follow (User_Id text, Follow_Id text, Type text, Create_Date text, NotificationF text default '');
create index Follow_User on Follow (User_Id, Type);
create index Follow_Follow on Follow (Follow_Id, Type);
create trigger Follow_Insert after insert on Follow when new.Type = 'c' begin
  update Users set Following = Following + 1 where User_Id = new.User_Id;
  update Users set Followers = Followers + 1 where User_Id = new.Follow_Id;
end;
create trigger Follow_Delete after delete on Follow when old.Type = 'c' begin
  update Users set Following = Following - 1 where User_Id = old.User_Id;
  update Users set Followers = Followers - 1 where User_Id = old.Follow_Id;
end;

-- Hashtags. Count: streams tagged with it. HashI > 0: featured, in that order. TypeF x: not offered as new.
create table Hash (
  Hash_Id text primary key, Name text collate nocase, User_Id text default '', Count integer default 0, TypeF text default '',
  Create_Date text, Update_Date text, HashI integer default 0, Image_File text default '', Comment text default '');
-- Featured: the hashtags streams are tagged with (not the TypeF x ones), most streams first.
create trigger Hash_Featured after update of Count on Hash begin
  update Hash set HashI = case when Count > 0 and TypeF <> 'x'
    then (select count(*) from Hash h where h.Count > 0 and h.TypeF <> 'x' and (h.Count > Hash.Count or h.Count = Hash.Count and h.rowid <= Hash.rowid)) else 0 end;
end;

-- What happened to a user (Profile_Id), shown on the profile's events tab. EventF: f follows you,
-- h purchased hearts, j joined, l sent hearts, m started a stream, n new message, o sent flowers,
-- p sent a private message to Profile_Name, t received a private message, v viewed.
create table Event (
  Event_Id integer primary key autoincrement, Chat_Id text default '', Profile_Id text, Profile_Name text default '',
  User_Id text default '', User_Name text default '', User_Photo text default '', Message_Id text default '',
  Create_Date text, Comment text default '', EventF text, Count integer default 1);
create index Event_Profile on Event (Profile_Id);

create table Tip (TypeF text, Title text, Text text, Link_Text text, Link text default '', Menu_Id integer default 0, StatusF text default 'a');

-- Stream servers. Type a: live (HLS), v: recorded (VOD, thumbnails).
create table Server (Server_Id integer, Type text, Url text, Status text default 'a');

create table Device (
  User_Id text primary key, User0 text, Build text, Device_Type text, Idiom text, Manufacturer text, Model text, Name text,
  Platform text, Version text, Version_String text, Internet_Type text, Internet_Speed integer, Crash_Count integer, Update_Date text);

create table Invite (User_Id text, Name text, Phone text, Email text, Create_Date text);

-- The "Local" chats: a message to the people near a place or to one contact, and the replies.
-- LocationContactF: l near the sender, p near a place, c one contact. Local_User.StatusF: a in the
-- chat, e left; Read_Date: when the member last read it (a message's views are the members who
-- read it since).
create table Local_Chat (
  Chat_Id text primary key, User_Id text, LocationContactF text, Contact_User_Id text default '',
  Latitude real, Longitude real, Range integer, Note text default '', Create_Date text);
create table Local_User (
  Chat_Id text, User_Id text, User_Name text default '', StatusF text default 'a', Join_Date text, Read_Date text,
  primary key (Chat_Id, User_Id));
create table Local_Message (
  Message_Id text primary key, Chat_Id text, User_Id text, User_Name text default '', User_Photo text default '',
  Comment text default '', Image_File text default '', Latitude real, Longitude real, Note text default '',
  Create_Date text, Count_Like integer default 0);
create index Local_Message_Chat on Local_Message (Chat_Id, Create_Date);
create table Local_Like (Message_Id text, User_Id text, primary key (Message_Id, User_Id));

-- The QA conversations (see Customer.cs). Turn: User (waiting for an answer) or Customer (the
-- asker's turn); Expert_F: f an expert is being fetched, x none came; StatusF: a open, End, EndU.
create table Conversation (
  Conversation_Id text primary key, Customer_Id text, Customer_Name text default '', Transcript text default '',
  Turn text default 'Customer', Expert_F text default '', StatusF text default 'a', Create_Date text, Update_Date text);

insert into Hash (Hash_Id, Name, TypeF, Create_Date, Update_Date) values ('A0000000', 'public', 'x', '2024-01-01 00:00:00.000', '2024-01-01 00:00:00.000');
insert into Tip (TypeF, Title, Text, Link_Text, Menu_Id) values
  ('i', 'Follow people', 'Streams of the people you follow show first in your feed.', 'Find people to follow', 7),
  ('i', 'Hashtags', 'Follow hashtags to find streams about what you like.', 'Pick hashtags', 14);
