// Stand-in of the generator's runtime library: list controls (the form's meta tags, combo boxes).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace GeneXus.WebControls
{
	public class GXWebListControl
	{
		protected readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>( );

		public void addItem( string value ,
		                     string text ,
		                     int index )
		{
			items.Add( new KeyValuePair<string, string>( value, text));
		}

		public void removeAllItems( )
		{
			items.Clear( );
		}

		public int ItemCount
		{
			get { return items.Count; }
		}

		public string getItemValue( int index )
		{
			return items[index - 1].Key;
		}

		public string getItemText( int index )
		{
			return items[index - 1].Value;
		}
	}

	public class GXCombobox : GXWebListControl
	{
		public string Name = "";
		public string WebTags = "";
		public string CurrentValue = "";
		public int Enabled = 1;

		/// <summary>
		/// The value if the list holds it, else the first item's value.
		/// </summary>
		public string getValidValue( string value )
		{
			return ( items.Count == 0 ) || items.Any( item => item.Key == value) ? value : items[0].Key;
		}

		/// <summary>
		/// The list for the client: {"s":current value,"v":[[value,text],...]}.
		/// </summary>
		public string ToJavascriptSource( )
		{
			return JsonSerializer.Serialize( new { s = CurrentValue, v = items.Select( item => new[] { item.Key, item.Value}) });
		}
	}
}
