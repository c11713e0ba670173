/*
 * Holds named VirtualDub script presets and moves them to and from XML. Each Compressor pairs a
 * display name with a script text, and the nested Collection groups them, supplies eight built-in
 * presets, and reads or writes a whole file whose root element wraps one element per preset.
 * Reading is one forward pass over a single XmlTextReader: the collection loop hands the reader to
 * each Compressor, which consumes its children up to its own closing tag and then gives control
 * back. Element names are matched without regard to case.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace Ixririo.Pulldown.Removal
{
	/// <create>8/23/2007</create>
	/// <update>8/23/2007</update>
	public class Compressor : ICloneable
	{
		#region Field Members

		/// <summary>
		/// Element name written for one preset; its closing tag, compared in lower case, is also
		/// what ends LoadSerializedItem's read loop.
		/// </summary>
		private const string SchemaName = "Compressor"; 

		private string name = string.Empty;
		private string script = string.Empty;

		#endregion

		#region Constructor Methods

		public Compressor()
		{
		}

		/// <summary>
		/// Assigns the fields directly, without the null-to-empty rule that the Name and Script
		/// setters apply.
		/// </summary>
		public Compressor( string name, string script )
		{
			this.name = name;
			this.script = script;
		}

		/// <summary>
		/// Expects the reader on a preset's opening element; on return it sits on that element's
		/// closing tag, or at end of input if none appears.
		/// </summary>
		public Compressor(XmlTextReader reader)
		{
			LoadFromReader( reader );
		}

		#endregion

		#region Properties

		public string Name
		{
			get { return name; }
			set 
			{ 
				// Null becomes empty, so Name and ToString never hand back null after a set.
				if( null == value ) name = String.Empty;
				else name = value; 
			}
		}

		public string Script
		{
			get { return script; }
			set 
			{ 
				if( null == value ) script = String.Empty;
				else script = value; 
			}
		}

		#endregion

		#region Nested Classes

		/// <create>8/24/2007</create>
		/// <update>8/24/2007</update>
		public class Collection : ArrayList , ICloneable
		{
			#region Field Members

			/// <summary>
			/// Root element name for a saved collection; reaching its closing tag ends the
			/// collection's read loop.
			/// </summary>
			private const string SchemaName = "Compressors";

			#endregion

			#region Constructor Methods

			public Collection()
			{
			}

			public Collection( XmlTextReader reader )
			{
				LoadFromReader( reader );
			}

			#endregion

			#region Properties

			/// <summary>
			/// Typed view over the ArrayList slot; the getter casts, so a non-Compressor stored
			/// through the base class makes it throw InvalidCastException.
			/// </summary>
			public Compressor this[int index]
			{
				get { return (Compressor)base[index]; }
				set { base[index] = value; }
			}

			#endregion

			#region Methods

			/// <summary>
			/// Hides ArrayList.GetEnumerator, so foreach over a variable typed Collection binds to
			/// the typed Enumerator by pattern; through an ArrayList or IEnumerable reference the
			/// base enumerator is used instead.
			/// </summary>
			public new Enumerator GetEnumerator()
			{
				return new Enumerator(this);
			}

			/// <summary>
			/// Builds a new list on each call, in this fixed order, pairing each label with the
			/// matching script text from the VirtualDubScripts resources.
			/// </summary>
			public static Compressor.Collection GetDefaultCompressors()
			{
				Compressor.Collection	result = new Compressor.Collection();

				result.Add( new Compressor( "Uncompressed AVI", Ixririo.Pulldown.Removal.VirtualDubScripts.Uncompressed ) );
				result.Add( new Compressor( "Lagarith Lossless", Ixririo.Pulldown.Removal.VirtualDubScripts.LagarithLossless ) );
				result.Add( new Compressor( "Huffyuv Lossless", Ixririo.Pulldown.Removal.VirtualDubScripts.Huffyuv ) );
				result.Add( new Compressor( "WMV9 Lossy", Ixririo.Pulldown.Removal.VirtualDubScripts.WMV9Lossy ) );
				result.Add( new Compressor( "Cineform Low (HD)", Ixririo.Pulldown.Removal.VirtualDubScripts.CineformLowHD ) );
				result.Add( new Compressor( "Cineform Medium (HD)", Ixririo.Pulldown.Removal.VirtualDubScripts.CineformMediumHD ) );
				result.Add( new Compressor( "Cineform High (HD)", Ixririo.Pulldown.Removal.VirtualDubScripts.CineformHighHD ) );
				result.Add( new Compressor( "Cineform Higher (HD)", Ixririo.Pulldown.Removal.VirtualDubScripts.CineformHigherHD ) );

				return result;
			}
			
			/// <summary>
			/// Clear runs before the file is opened, so a missing or malformed file leaves the
			/// collection empty or holding only the presets read before the error.
			/// </summary>
			public void Load( string fileName )
			{
				XmlTextReader	reader = null;

				try
				{
					// start fresh
					Clear();

					reader = new XmlTextReader( fileName );
					// A null resolver keeps the reader from fetching external resources, such as a
					// DTD, named in the file.
					reader.XmlResolver = null;
					LoadSerializedItem( reader );
				}
				finally
				{
					if( null != reader )
					{
						if( ReadState.Closed != reader.ReadState )
						{
							reader.Close();
						}

						reader = null;
					}
				}
			}

			public void Save( string fileName )
			{
				XmlTextWriter	writer = null;

				try
				{
					// UTF-8 is what the reader assumes, so names and scripts read back the same on
					// any locale.
					writer = new XmlTextWriter( fileName, Encoding.UTF8 );
					writer.Formatting = Formatting.Indented;
					writer.Indentation = 2;
					writer.WriteStartElement( SchemaName );

					foreach( Compressor compressor in this )
					{
						compressor.SaveToWriter( writer );
					}

					writer.WriteEndElement();
					writer.Flush();
					writer.Close();
				}
				finally
				{
					if( null != writer )
					{
						if( WriteState.Closed != writer.WriteState )
						{
							writer.Close();
						}

						writer = null;
					}
				}
			}

			#endregion

			#region ICloneable Methods

			/// <summary>
			/// Each element is cloned, so editing presets in the copy leaves this collection
			/// unchanged.
			/// </summary>
			public object Clone()
			{
				Compressor.Collection	collection = new Compressor.Collection();

				foreach( Compressor compressor in this )
				{
					collection.Add( (Compressor)compressor.Clone() );
				}
				
				return collection;
			}

			#endregion

			/// <summary>
			/// Returns the new Count, which is one more than the added item's index; ArrayList.Add
			/// itself returns the index.
			/// </summary>
			public int Add( Compressor item )
			{
				base.Add( item );
				return this.Count;
			}

			#region ISerializable Methods

			/// <summary>
			/// Reads presets from the reader's current position up to the closing root tag and
			/// appends them to what the collection already holds.
			/// </summary>
			public void LoadFromReader( XmlTextReader reader )
			{
				LoadSerializedItem( reader );
			}

			public void SaveToWriter( XmlTextWriter writer )
			{
				if( null == writer )
				{
					throw new ArgumentNullException( "writer" );
				}

				try
				{
					writer.WriteStartElement( SchemaName );
					SaveSerializedItem( writer, true );
				}
				finally 
				{
					writer.WriteEndElement();
				}
			}

			private void LoadSerializedItem( XmlTextReader reader )
			{
				string localName;

				while( reader.Read() )
				{
					// Self-closing elements are skipped, so an empty preset element adds nothing.
					if( ( XmlNodeType.Element == reader.NodeType ) &&
						!reader.IsEmptyElement )
					{
						localName = reader.LocalName.ToLower();

						switch( localName )
						{
							case "compressor":
							{
								// The constructor reads this preset's children and leaves the
								// reader on its closing tag, so the outer loop resumes after it.
								Compressor	compressor = new Compressor( reader );
								Add( compressor );
								break;
							}
						}
					}
					else if( ( XmlNodeType.EndElement == reader.NodeType ) &&
						( SchemaName.ToLower() == reader.LocalName.ToLower() ) )
					{
						return;
					}
				}
			}

			private void SaveSerializedItem( XmlTextWriter writer, bool writeVersion )
			{
				foreach( Compressor compressor in this )
				{
					compressor.SaveToWriter( writer );
				}
			}

			#endregion

			#region Nested Classes

			/// <summary>
			/// Index starts at -1 so the first MoveNext lands on 0; reading Current before that, or
			/// after MoveNext returns false, fails the ArrayList range check.
			/// </summary>
			public class Enumerator
			{
				private Collection collection;
				private int index = -1;

				#region Constructor Methods

				public Enumerator( Collection collection )
				{
					this.collection = collection;
					index = -1;
				}

				#endregion

				#region Properties

				public Compressor Current
				{
					get { return collection[index]; }
					// Setting Current replaces the element in the underlying collection at the
					// same index.
					set { collection[index] = value; }
				}

				#endregion

				#region Public Methods

				public bool MoveNext()
				{
					index++;
					return ( index < collection.Count );
				}

				#endregion
			}

			#endregion
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return name;
		}

		#endregion

		#region ICloneable Methods

		/// <summary>
		/// Strings are immutable, so copying the references gives a preset that can be changed
		/// independently.
		/// </summary>
		public object Clone()
		{
			Compressor compressor = new Compressor();
			
			compressor.name = this.name;
			compressor.script = this.script;

			return compressor;
		}

		#endregion

		#region ISerializable Methods

		public void LoadFromReader( XmlTextReader reader )
		{
			LoadSerializedItem( reader );
		}

		/// <summary>
		/// The finally block closes the element even when a write fails, keeping the start and end
		/// tags paired.
		/// </summary>
		public void SaveToWriter( XmlTextWriter writer )
		{
			if( null == writer )
			{
				throw new ArgumentNullException( "writer" );
			}

			try
			{
				writer.WriteStartElement( SchemaName );
				SaveSerializedItem( writer );
			}
			finally 
			{
				writer.WriteEndElement();
			}
		}

		private void LoadSerializedItem( XmlTextReader reader )
		{
			// Both fields are reset first, so an element absent from the XML reads back as empty;
			// this matches SaveSerializedItem, which omits empty values.
			name = string.Empty;
			script = string.Empty;

			string localName;

			while( reader.Read() )
			{
				// Name and Script are matched case-insensitively; other child elements are read
				// past and ignored.
				if( ( XmlNodeType.Element == reader.NodeType ) &&
					!reader.IsEmptyElement )
				{
					localName = reader.LocalName.ToLower();
					switch( localName )
					{
						case "name":
							name = reader.ReadString();
							break;
						case "script":
							script = reader.ReadString();
							break;
					}
				}
				else if( ( XmlNodeType.EndElement == reader.NodeType ) &&
					( SchemaName.ToLower() == reader.LocalName.ToLower() ) )
				{
					return;
				}
			}
		}

		private void SaveSerializedItem( XmlTextWriter writer )
		{
			if( !string.IsNullOrEmpty( name ) )
			{
				writer.WriteElementString( "Name" , name );
			}

			if( !string.IsNullOrEmpty( script ) )
			{
				writer.WriteElementString( "Script", script );
			}
		}

		#endregion
	}
}
