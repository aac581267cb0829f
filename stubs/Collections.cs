// Stand-in of the generator's runtime library: the collections that src/ calls. Item is 1-based.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public class GXBaseCollection<T>
	{
		readonly List<T> items = new List<T>( );

		public GXBaseCollection( IGxContext context ,
		                         string type ,
		                         string nameSpace )
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		public T Item( int index )
		{
			return items[index - 1];
		}

		/// <summary>
		/// Index 0 appends; any other index inserts before that 1-based position.
		/// </summary>
		public void Add( T item ,
		                 int index )
		{
			items.Insert( ( index == 0 ) ? items.Count : index - 1, item);
		}

		/// <summary>
		/// Sorts, keeping the order of equal items, by the gxTpr_ property of the given name.
		/// </summary>
		public void Sort( string property )
		{
			var getter = typeof( T).GetProperty( "gxTpr_" + property);
			var sorted = items.OrderBy( item => getter.GetValue( item)).ToList( );
			items.Clear( );
			items.AddRange( sorted);
		}
	}

	public class GxStringCollection
	{
		readonly List<string> items = new List<string>( );

		public int Count
		{
			get { return items.Count; }
		}

		public object Item( int index )
		{
			return items[index - 1];
		}

		public void Add( string item )
		{
			items.Add( item);
		}

		public void Clear( )
		{
			items.Clear( );
		}
	}

	/// <summary>
	/// Name-value pairs in the order they were added; ToString is the text the form hash covers.
	/// </summary>
	public class GXProperties
	{
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>( );

		public void Add( string name ,
		                 string value )
		{
			items.Add( new KeyValuePair<string, string>( name, value));
		}

		public string ToJSonString( )
		{
			return JsonSerializer.Serialize( items.Select( p => new[] { p.Key, p.Value}));
		}

		public override string ToString( )
		{
			return ToJSonString( );
		}
	}
}
