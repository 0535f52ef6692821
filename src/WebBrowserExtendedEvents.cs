/*
 * Lets the embedded browser report navigations with their post data, so the network form can
 * cancel them. PostData holds the raw bytes of a form post and lazily decodes them as URL-encoded
 * text into a cached string. WebBrowserNavigatingExEventArgs bundles a navigation's URL, frame,
 * headers and post bytes. DWebBrowserEvents2 redeclares the browser's COM event interface with
 * BeforeNavigate2 only, and WebBrowserExtendedEvents implements it by forwarding each call to
 * Network_Props_YD9401.OnBeforeNavigating2, which sets the cancel flag.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

/* -------------------------------------------------------------------------- */
namespace SolriRo
{
	/* -------------------------------------------------------------------------- */
	public class PostData
	{
		byte[] _bytes;
		/// <summary>
		/// An empty string means "not decoded yet"; a decoded result always ends in "\r\n", so it
		/// is never empty once built.
		/// </summary>
		string _stringValue = string.Empty;

		/* ---------------------------------------------------------------------- */
		public PostData() { }
		public PostData(byte[] bytes) { _bytes = bytes; }

		/* ---------------------------------------------------------------------- */
		public bool IsEmpty { get { return ((_bytes == null) || (_bytes.Length == 0)); } }

		/* ---------------------------------------------------------------------- */
		public string StringValue {
			get {
				// Returns the cached text on later reads; Reset and the ArrayValue setter clear
				// the cache.
				if (! string.IsNullOrEmpty(_stringValue)) return _stringValue;

				if ((_bytes == null) || (_bytes.Length == 0)) return _stringValue = string.Empty;

				// convert bytes to string performing url decoding
				char c;
				StringBuilder sb = new StringBuilder();
				
				try {
					for (int i = 0; i < _bytes.Length; i++) {
						// Convert.ToChar on a byte maps each value 0 to 255 to the char with the
						// same code.
						switch (c = Convert.ToChar(_bytes[i])) {
							case '+': sb.Append(' '); break;
							// A '%' reads the next two bytes as a hex pair, so "%41" becomes 'A'.
							// A truncated or non-hex pair throws, which ends decoding and keeps
							// the text built so far. Each byte is one char here; the bytes are
							// read as UTF-8 at the end, so "%C3%A4" becomes the one char U+00E4.
							case '%': sb.Append(Convert.ToChar(int.Parse("" + Convert.ToChar(_bytes[++i]) + Convert.ToChar(_bytes[++i]), System.Globalization.NumberStyles.HexNumber))); break;
							// Field separators become line breaks, so "a=1&b=2" decodes to
							// "a=1\r\nb=2\r\n".
							case '&': sb.Append('\r').Append('\n'); break;
							default: sb.Append(c); break;
						}
					}
				} catch (InvalidCastException) {
				} catch (ArgumentException) {
				} catch (OverflowException) {
				} catch (FormatException) {
				} catch (IndexOutOfRangeException) {
				}
				
				// Every char here is at most 0xFF, so the ISO-8859-1 step turns the chars back
				// into bytes one for one before UTF-8 decoding; a final "\r\n" is always appended.
				return _stringValue = Encoding.UTF8.GetString(Encoding.GetEncoding("iso-8859-1").GetBytes(sb.Append('\r').Append('\n').ToString()));
			}
		}

		/* ---------------------------------------------------------------------- */
		public byte[] ArrayValue { get { return _bytes; } set { Reset(); _bytes = value; } }

		/* ---------------------------------------------------------------------- */
		public void CopyFrom(PostData _source) {
			Reset();
			// A null or empty source leaves this instance reset, with no bytes.
			if ((_source == null) || _source.IsEmpty) return;

			// The copy holds every byte of the source.
			_bytes = new byte[_source.ArrayValue.Length];
			for (int i = 0; i != _bytes.Length; _bytes[i] = _source.ArrayValue[i++]);
		}

		/* ---------------------------------------------------------------------- */
		public void Reset() { _bytes = null; _stringValue = string.Empty; }

	}

	/* -------------------------------------------------------------------------- */
	public class WebBrowserNavigatingExEventArgs : CancelEventArgs
	{

		/* ---------------------------------------------------------------------- */
		private Uri _url;      public Uri Url { get { return _url; } }
		private string _frame; public string Frame { get { return _frame; } }
		private string _headers; public string Headers { get { return _headers; } }
		/// <summary>
		/// Always non-null, so callers can read PostData.IsEmpty without a null check.
		/// </summary>
		private PostData _postData = new PostData(); public PostData PostData { get { return _postData; } }

		/* ---------------------------------------------------------------------- */
		public WebBrowserNavigatingExEventArgs(string url, string frame, string headers, byte[] postData) {
			// Url stays null when the string is null or not an absolute URI.
			try { _url = new Uri(url); }
			catch (ArgumentNullException) { }
			catch (UriFormatException) { }
			
			_frame = frame;
			_headers = headers;
			// Goes through the ArrayValue setter, which also clears any cached decoded text.
			_postData.ArrayValue = postData;
		}

	}

	/* -------------------------------------------------------------------------- */
	/* redefine the interface to add the WebBrowser specific events               */
	/* -------------------------------------------------------------------------- */
	[ComImport(), Guid("34A715A0-6587-11D0-924A-00AA003C7992"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface DWebBrowserEvents2
	{
		/// <summary>
		/// The interface is dispatch-only, so the browser calls the method by its DISPID; 250 must
		/// match the browser's BeforeNavigate2 id.
		/// </summary>
		[DispId(250)]
		void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL, [In, MarshalAs(UnmanagedType.Struct)] ref object flags, [In, MarshalAs(UnmanagedType.Struct)] ref object targetFrameName, [In, MarshalAs(UnmanagedType.Struct)] ref object postData, [In, MarshalAs(UnmanagedType.Struct)] ref object headers, [In, Out, MarshalAs(UnmanagedType.VariantBool)] ref bool cancel);
	}

	/* -------------------------------------------------------------------------- */
	/// <summary>
	/// An event sink class to handle the BeforeNavigate2 event of the WebBrowser.
	/// </summary>
	internal class WebBrowserExtendedEvents : StandardOleMarshalObject, DWebBrowserEvents2
	{
		/// <summary>
		/// The form that receives every forwarded navigation.
		/// </summary>
		Network_Props_YD9401 _owner;

		public WebBrowserExtendedEvents(Network_Props_YD9401 owner) { _owner = owner; }

		/// <summary>
		/// A navigation without post data gives a null postData, which casts to a null array, so
		/// the form does not cancel it.
		/// </summary>
		public void BeforeNavigate2(object pDisp, ref object URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel) {
			_owner.OnBeforeNavigating2((string)URL, (string)targetFrameName, (string)headers, (byte[])postData, out cancel);
		}

    }

}
