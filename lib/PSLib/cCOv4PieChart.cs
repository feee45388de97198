using System;
using System.Text;

namespace PSPieChart
{
	/// <summary>
	/// The licence check. It stays in force: no key is made for it, and it never reports a
	/// licence valid. It only carries the stored licence text, so cDB_PGSQL can save and read
	/// licence data.
	/// </summary>
	public class cCOv4PieChart
	{
		private string m_LicenseData = "unlicensed";

		// no licence opens here: it reads false whatever is set
		public bool IsValid
		{
			get { return false; }
			set { }
		}

		// base64 of the licence text: no single quotes, so it can be stored inside '...'
		public string ExportLicenseAsEncryptedString()
		{
			return Convert.ToBase64String( Encoding.UTF8.GetBytes( m_LicenseData ) );
		}

		// keeps the licence text; no licence opens here, so IsValid is false
		public void ImportLicenseFromEncryptedString( string Data )
		{
			try
			{
				m_LicenseData = Encoding.UTF8.GetString( Convert.FromBase64String( Data ) );
			}
			catch( FormatException )
			{
			}
		}

		// the demo keys open nothing either
		public bool ImportLicenseFromEncryptedString( string Data, string Key1, string Key2 )
		{
			ImportLicenseFromEncryptedString( Data );
			return false;
		}
	}
}
