-- ObvaNex: what std_user (and the per-staff roles created IN ROLE std_user) may do (run as admin)
grant usage, create on schema public to std_user;
grant select, insert, update, delete on all tables in schema public to std_user;
grant usage, select on all sequences in schema public to std_user;
grant execute on all functions in schema public to std_user;
-- views are dropped and recreated as std_user (cDB.DropAllViews / CreateView)
alter view view_invamtalloc owner to std_user;
