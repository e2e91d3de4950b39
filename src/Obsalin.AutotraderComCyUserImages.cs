/*
 * Two mutable record classes, one for an uploaded listing image and one for a showroom address,
 * each exposing plain fields through pass-through properties with no validation.
 */
using System.Diagnostics;



namespace Obsalin
{
	/// <summary>
	/// Every setter stores its value as given, so null strings, negative heights and any id are
	/// kept unchanged.
	/// </summary>
	public class AutotraderComCyUserImages
	{
		/// <summary>
		/// Hiding each backing field from the debugger leaves only the properties visible, so each
		/// value appears once rather than twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _externalId;
		public string external_id
		{
			get { return _externalId; }
			set { _externalId = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _height;
		public int height
		{
			get { return _height; }
			set { _height = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _id;
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _url;
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}

	}

	/// <summary>
	/// All eight members are strings, so unset ones stay null.
	/// </summary>
	public class AutotraderComCyShowroomAddress
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _pincode;
		public string Pincode
		{
			get { return _pincode; }
			set { _pincode = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _addressLine1;
		public string addressLine1
		{
			get { return _addressLine1; }
			set { _addressLine1 = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _addressLine2;
		public string addressLine2
		{
			get { return _addressLine2; }
			set { _addressLine2 = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _locality;
		public string locality
		{
			get { return _locality; }
			set { _locality = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _city;
		public string city
		{
			get { return _city; }
			set { _city = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _state;
		public string state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Coordinates stay text and are never parsed here, so empty or non-numeric values are kept
		/// as given; callers needing numbers must convert them and handle failure.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _latitude;
		public string latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _longitude;
		public string longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}

	}

}
