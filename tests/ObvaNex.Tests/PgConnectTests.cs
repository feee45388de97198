/*
 * Runs one room record through its whole life against the shared test database: save, edit, undo,
 * changes made by another statement, a save over them, a round trip through an XML file, stamping,
 * deletion, and the refusals that follow. It then reads a table built at run time through the
 * generic record class. The records are created without a connection argument, so they rely on the
 * connection NewDB has just made. Each step depends on the state the step before left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using PSExc;
using ObvaNex;
using Xunit;

namespace ObvaNex.Tests
{
	[Collection( "pg" )]
	public class PgConnectTests
	{
		private readonly PgServer m_server;

		public PgConnectTests( PgServer Server )
		{
			m_server = Server;
		}

		[Fact]
		public void Job07_Records()
		{
			cDB_PGSQL db = m_server.NewDB();
			cRoom room = new cRoom();
			Assert.False( room.Modified );
			room.name = "Room 7";
			room.Save( true );
			Assert.NotNull( room.createdon );
			room.name = "Room 7b";
			Assert.True( room.Modified );
			Assert.Equal( new List<string> { "name" }, room.GetModifiedFields() );
			room.Undo();
			Assert.Equal( "Room 7", room.name );
			Assert.False( room.Modified );

			// another user changes the name: out of date; a change to another field is no conflict
			DateTime updatedOn;
			long updatedBy;
			Assert.False( room.IsOutOfDate( out updatedOn, out updatedBy ) );
			db.ExecSQL( "update room set name = 'Other 7' where id=" + room.id );
			// The update goes around the record, so the stored name now differs from the one the
			// record holds.
			Assert.True( room.IsOutOfDate( out updatedOn, out updatedBy ) );
			room.color = 2;
			// A change to color alone is no conflict, and the check takes in the stored name,
			// which is why name reads 'Other 7' afterwards. Once the record's own name changes
			// too, the same check reports a conflict.
			Assert.False( room.IsDBConflict( out updatedOn, out updatedBy ) );
			Assert.Equal( "Other 7", room.name );
			room.name = "Mine 7";
			Assert.True( room.IsDBConflict( out updatedOn, out updatedBy ) );
			room.Save( true );
			// OldVersion keeps the name from this record's previous save, 'Room 7', not the 'Other
			// 7' written by the other statement.
			Assert.Equal( "Room 7", ( (cRoom)room.OldVersion ).name );
			cRoom loaded = new cRoom( room.id );
			Assert.Equal( "Mine 7", loaded.name );
			Assert.Equal( 2, loaded.color );

			string file = Path.GetTempFileName();
			room.SaveToXML( file );
			cRoom fromXml = new cRoom();
			fromXml.LoadFromXML( file );
			Assert.Equal( room.id, fromXml.id );
			Assert.Equal( "Mine 7", fromXml.name );
			Assert.False( fromXml.Modified );

			room.UpdateStamps();
			Assert.Equal( new List<string> { "updatedby_staff_id" }, room.GetModifiedFields() );

			FriendlyException required = Assert.Throws<FriendlyException>( () => new cAbbr().Save() );
			Assert.Equal( "Required Field Is Empty", required.Caption );

			room.Delete();
			Assert.Throws<MyDBException>( () => room.Save() );
			Assert.Throws<MyDBException>( () => new cRoom( room.id ) );

			// custom_ tables: a null bool that the design marks two-state (options 1) reads false
			db.UseAdminCon = true;
			db.ExecSQL( "create table custom_job7 (id int8 primary key, two bool, three bool, like base_table); select grant_std_user('custom_job7')" );
			db.CreateFormDesignTable( "custom_job7_design" );
			try
			{
				db.ExecSQL( "insert into custom_job7_design (id, fieldname, options) values (1, 'two', 1), (2, 'three', 0); insert into custom_job7 (id) values (7)" );
				cDBBaseRec custom = new cDBBaseRec( -1, "custom_job7" );
				// Field two is marked 1 in the design and three is marked 0. Both a new record and
				// the loaded row 7, whose two is null, read two as false, while three stays
				// DBNull, and neither counts as a modification.
				Assert.Equal( false, custom.Row[ "two" ] );
				custom.Load( 7 );
				Assert.Equal( false, custom.Row[ "two" ] );
				Assert.Equal( DBNull.Value, custom.Row[ "three" ] );
				Assert.False( custom.Modified );
			}
			finally
			{
				db.DropTable( "custom_job7" );
				db.DropTable( "custom_job7_design" );
			}
		}
	}
}
