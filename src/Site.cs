/*
 * Holds one connection profile as plain strings; the connect handler reads it and may overwrite
 * Address with a resolved IP.
 */
using System.Windows.Forms;

namespace Alnenex.Ikey
{
	public class Site
	{
		private string _name;
		private string _address;
		/// <summary>
		/// Port is kept as text like the other fields, and nothing here checks its format.
		/// </summary>
		private string _port;
		private string _user;
		private string _password;

		public string Name
		{
			get{ return _name; }
			set{ _name=value; }
		}

		public string Address
		{
			get{ return _address; }
			set{ _address=value; }
		}

		public string Port
		{
			get{ return _port; }
			set{ _port=value; }
		}

		public string User
		{
			get{ return _user; }
			set{ _user=value; }
		}

		public string Password
		{
			get{ return _password; }
			set{ _password=value; }
		}
	}
}
