using System.Data;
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
		public void RoomRoundTrip()
		{
			cDB_PGSQL db = m_server.NewDB();
			cRoom room = new cRoom();
			room.name = "Room 1";
			room.Save();
			cRoom again = new cRoom( room.id );
			Assert.Equal( "Room 1", again.name );
		}
	}
}
