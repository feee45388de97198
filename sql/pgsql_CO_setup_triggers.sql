-- ObvaNex: stamp and audit triggers and the helper functions the code calls (run as admin)
-- (table names are folded to lower case, as the code's unquoted CREATE TABLE does)

-- the logged-on staff member: per-staff roles are named by the staff id; any other role gives null
create or replace function current_staff_id() returns int8 language sql stable as $$
  select case when current_user::text ~ '^[0-9]{1,19}$' then
    case when current_user::text::numeric <= 9223372036854775807 then current_user::text::int8 end end
$$;

-- inserts: both stamps; updates: the updated stamps, created stamps kept from the stored row
create or replace function stamp_trigger() returns trigger language plpgsql as $$
begin
  new.updatedon := localtimestamp;
  new.updatedby_staff_id := current_staff_id();
  if tg_op = 'INSERT' then
    new.createdon := new.updatedon;
    new.createdby_staff_id := new.updatedby_staff_id;
  else
    new.createdon := old.createdon;
    new.createdby_staff_id := old.createdby_staff_id;
  end if;
  return new;
end $$;

create or replace function create_stamp_trigger(p_schema text, p_table text) returns void language plpgsql as $$
begin
  execute format('create or replace trigger stamp_trigger before insert or update on %I.%I for each row execute function stamp_trigger()',
    lower(p_schema), lower(p_table));
end $$;

create or replace function grant_std_user(p_table text) returns void language plpgsql as $$
begin
  execute format('grant select, insert, update, delete on %I to std_user', lower(p_table));
end $$;

-- every table in public that has all four stamp columns
create or replace function create_all_stamp_triggers() returns void language plpgsql as $$
declare r record;
begin
  for r in select c.table_name from information_schema.columns c
      join information_schema.tables t on (t.table_schema = c.table_schema and t.table_name = c.table_name)
      where c.table_schema = 'public' and t.table_type = 'BASE TABLE'
        and c.column_name in ('updatedon', 'updatedby_staff_id', 'createdon', 'createdby_staff_id')
      group by c.table_name having count(*) = 4 order by c.table_name loop
    perform create_stamp_trigger('public', r.table_name);
  end loop;
end $$;

create or replace function drop_all_stamp_triggers() returns void language plpgsql as $$
declare r record;
begin
  for r in select n.nspname, c.relname from pg_trigger g join pg_class c on (c.oid = g.tgrelid)
      join pg_namespace n on (n.oid = c.relnamespace) where g.tgname = 'stamp_trigger' loop
    execute format('drop trigger stamp_trigger on %I.%I', r.nspname, r.relname);
  end loop;
end $$;

-- one audit row per inserted, updated or deleted record
create or replace function audit_trigger() returns trigger language plpgsql as $$
declare rec jsonb;
begin
  if tg_op = 'DELETE' then rec := to_jsonb(old); else rec := to_jsonb(new); end if;
  insert into audit (tablename, recid, action, datetime, staff_id)
    values (tg_table_name, (rec->>'id')::int8, lower(tg_op), localtimestamp,
            (select id from staff where id = current_staff_id()));
  if tg_op = 'DELETE' then return old; end if;
  return new;
end $$;

-- every table in public except audit itself and reclock
create or replace function create_all_audit_triggers() returns void language plpgsql as $$
declare r record;
begin
  for r in select table_name from information_schema.tables where table_schema = 'public' and table_type = 'BASE TABLE'
      and table_name not in ('audit', 'reclock') order by table_name loop
    execute format('create or replace trigger audit_trigger after insert or update or delete on public.%I for each row execute function audit_trigger()',
      r.table_name);
  end loop;
end $$;

create or replace function drop_all_audit_triggers() returns void language plpgsql as $$
declare r record;
begin
  for r in select n.nspname, c.relname from pg_trigger g join pg_class c on (c.oid = g.tgrelid)
      join pg_namespace n on (n.oid = c.relnamespace) where g.tgname = 'audit_trigger' loop
    execute format('drop trigger audit_trigger on %I.%I', r.nspname, r.relname);
  end loop;
end $$;

select create_all_stamp_triggers();
