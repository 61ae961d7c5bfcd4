create table Counsellor (co_uname text, co_pass text, centerId integer);
