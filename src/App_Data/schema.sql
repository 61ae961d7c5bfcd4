create table Counsellor (co_uname text, co_pass text, centerId integer);
create table Room (roomId integer primary key, roomName text, RoomTech text, Strenght integer, Center integer);
create table BatchSchedule (bacthName text, roomId integer, day integer, startTime text, endTime text);
