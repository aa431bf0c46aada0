/*
 * Maps one row of dbo.TransactionRaw, holding station, tag, card, license and image-path columns,
 * to a LINQ to SQL entity. Every setter writes only when the value differs, raising
 * PropertyChanging through SendPropertyChanging before the assignment and PropertyChanged with the
 * property name after it, so a DataContext can record the original values. HeaderId, LocalId and
 * LocalReferenceId are plain integers with no mapped association, so any link between rows is kept
 * by the code that fills them.
 */
namespace SOSSData
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransactionRaw")]
	public class TransactionRaw : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves all changing events of all rows; it names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _HeaderId;
		
		private int _LocalId;
		
		private int _StationId;
		
		private System.DateTime _EntryDate;
		
		private string _CardSN;
		
		private string _TagId;
		
		private string _LicenseNumber;
		
		private string _StateCode;
		
		private string _FullLicense;
		
		private int _Flag;
		
		private int _LocalReferenceId;
		
		private int _CarType;
		
		private string _ImagePath;
		
		private string _ImagePath2;
		
		private string _ImagePath3;
		
		private string _ImagePath4;
		
		public TransactionRaw()
		{
		}
		
		/// <summary>
		/// Identity key filled by the database; after insert, AutoSync.OnInsert writes the
		/// generated number straight into _Id, the Storage field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Only an int column; no association attribute ties it to a header row, so its value is
		/// not checked against any other table here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HeaderId", DbType="Int NOT NULL")]
		public int HeaderId
		{
			get
			{
				return this._HeaderId;
			}
			set
			{
				if ((this._HeaderId != value))
				{
					this.SendPropertyChanging();
					this._HeaderId = value;
					this.SendPropertyChanged("HeaderId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocalId", DbType="Int NOT NULL")]
		public int LocalId
		{
			get
			{
				return this._LocalId;
			}
			set
			{
				if ((this._LocalId != value))
				{
					this.SendPropertyChanging();
					this._LocalId = value;
					this.SendPropertyChanged("LocalId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StationId", DbType="Int NOT NULL")]
		public int StationId
		{
			get
			{
				return this._StationId;
			}
			set
			{
				if ((this._StationId != value))
				{
					this.SendPropertyChanging();
					this._StationId = value;
					this.SendPropertyChanged("StationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryDate", DbType="DateTime NOT NULL")]
		public System.DateTime EntryDate
		{
			get
			{
				return this._EntryDate;
			}
			set
			{
				// DateTime equality compares ticks only, so changing just the Kind of an otherwise
				// equal time raises no event.
				if ((this._EntryDate != value))
				{
					this.SendPropertyChanging();
					this._EntryDate = value;
					this.SendPropertyChanged("EntryDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike TagId, LicenseNumber and StateCode, whose CanBeNull=false marks null as
		/// not allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardSN", DbType="VarChar(10)")]
		public string CardSN
		{
			get
			{
				return this._CardSN;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere counts
				// as no change.
				if ((this._CardSN != value))
				{
					this.SendPropertyChanging();
					this._CardSN = value;
					this.SendPropertyChanged("CardSN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagId", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TagId
		{
			get
			{
				return this._TagId;
			}
			set
			{
				if ((this._TagId != value))
				{
					this.SendPropertyChanging();
					this._TagId = value;
					this.SendPropertyChanged("TagId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseNumber", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string LicenseNumber
		{
			get
			{
				return this._LicenseNumber;
			}
			set
			{
				if ((this._LicenseNumber != value))
				{
					this.SendPropertyChanging();
					this._LicenseNumber = value;
					this.SendPropertyChanged("LicenseNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StateCode", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
		public string StateCode
		{
			get
			{
				return this._StateCode;
			}
			set
			{
				if ((this._StateCode != value))
				{
					this.SendPropertyChanging();
					this._StateCode = value;
					this.SendPropertyChanged("StateCode");
				}
			}
		}
		
		/// <summary>
		/// The only NVarChar column here: it stores Unicode text up to sixteen characters, while
		/// the VarChar columns store non-Unicode text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullLicense", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string FullLicense
		{
			get
			{
				return this._FullLicense;
			}
			set
			{
				if ((this._FullLicense != value))
				{
					this.SendPropertyChanging();
					this._FullLicense = value;
					this.SendPropertyChanged("FullLicense");
				}
			}
		}
		
		/// <summary>
		/// A bare int; this class gives its values no meaning and does not range-check them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="Int NOT NULL")]
		public int Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this.SendPropertyChanging();
					this._Flag = value;
					this.SendPropertyChanged("Flag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocalReferenceId", DbType="Int NOT NULL")]
		public int LocalReferenceId
		{
			get
			{
				return this._LocalReferenceId;
			}
			set
			{
				if ((this._LocalReferenceId != value))
				{
					this.SendPropertyChanging();
					this._LocalReferenceId = value;
					this.SendPropertyChanged("LocalReferenceId");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int with no enum mapping, so any integer is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarType", DbType="Int NOT NULL")]
		public int CarType
		{
			get
			{
				return this._CarType;
			}
			set
			{
				if ((this._CarType != value))
				{
					this.SendPropertyChanging();
					this._CarType = value;
					this.SendPropertyChanged("CarType");
				}
			}
		}
		
		/// <summary>
		/// The four image paths are independent nullable columns of up to 512 characters; any of
		/// them may be null and none is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagePath", DbType="VarChar(512)")]
		public string ImagePath
		{
			get
			{
				return this._ImagePath;
			}
			set
			{
				if ((this._ImagePath != value))
				{
					this.SendPropertyChanging();
					this._ImagePath = value;
					this.SendPropertyChanged("ImagePath");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagePath2", DbType="VarChar(512)")]
		public string ImagePath2
		{
			get
			{
				return this._ImagePath2;
			}
			set
			{
				if ((this._ImagePath2 != value))
				{
					this.SendPropertyChanging();
					this._ImagePath2 = value;
					this.SendPropertyChanged("ImagePath2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagePath3", DbType="VarChar(512)")]
		public string ImagePath3
		{
			get
			{
				return this._ImagePath3;
			}
			set
			{
				if ((this._ImagePath3 != value))
				{
					this.SendPropertyChanging();
					this._ImagePath3 = value;
					this.SendPropertyChanged("ImagePath3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagePath4", DbType="VarChar(512)")]
		public string ImagePath4
		{
			get
			{
				return this._ImagePath4;
			}
			set
			{
				if ((this._ImagePath4 != value))
				{
					this.SendPropertyChanging();
					this._ImagePath4 = value;
					this.SendPropertyChanged("ImagePath4");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invoked by every setter before its write; does nothing when no handler is attached,
		/// which is the state of a new instance.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is built per call because, unlike the changing event, it
		/// carries the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
