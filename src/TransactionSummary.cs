/*
 * Maps one row of dbo.TransactionSummary, which pairs a check-in and a check-out id with stations,
 * a usage time in seconds and a rule id, to a LINQ to SQL entity. Setters follow one pattern: skip
 * equal values, raise PropertyChanging, write the field, then raise PropertyChanged with the
 * property's name. All columns except SiteId are non-null integers, so a fresh object holds zeros
 * that are written as they are if inserted unchanged.
 */
namespace SOSSData
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransactionSummary")]
	public class TransactionSummary : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _SiteId;
		
		/// <summary>
		/// CheckInId and CheckOutId are plain ints with no mapped association, so nothing here
		/// ensures they name existing rows.
		/// </summary>
		private int _CheckInId;
		
		private int _CheckOutId;
		
		/// <summary>
		/// With no Name in the ColumnAttribute, the column name is taken from the property, so
		/// renaming RelationItype would also change the column the queries use.
		/// </summary>
		private int _RelationItype;
		
		private int _StationIn;
		
		private int _StationOut;
		
		private int _TimeUsageSec;
		
		private int _RuleId;
		
		public TransactionSummary()
		{
		}
		
		/// <summary>
		/// Database-generated identity key; values set before insert are not sent, and the new key
		/// is copied back into _Id after insert.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiteId", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
		public string SiteId
		{
			get
			{
				return this._SiteId;
			}
			set
			{
				if ((this._SiteId != value))
				{
					this.SendPropertyChanging();
					this._SiteId = value;
					this.SendPropertyChanged("SiteId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckInId", DbType="Int NOT NULL")]
		public int CheckInId
		{
			get
			{
				return this._CheckInId;
			}
			set
			{
				if ((this._CheckInId != value))
				{
					this.SendPropertyChanging();
					this._CheckInId = value;
					this.SendPropertyChanged("CheckInId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckOutId", DbType="Int NOT NULL")]
		public int CheckOutId
		{
			get
			{
				return this._CheckOutId;
			}
			set
			{
				if ((this._CheckOutId != value))
				{
					this.SendPropertyChanging();
					this._CheckOutId = value;
					this.SendPropertyChanged("CheckOutId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelationItype", DbType="Int NOT NULL")]
		public int RelationItype
		{
			get
			{
				return this._RelationItype;
			}
			set
			{
				if ((this._RelationItype != value))
				{
					this.SendPropertyChanging();
					this._RelationItype = value;
					this.SendPropertyChanged("RelationItype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StationIn", DbType="Int NOT NULL")]
		public int StationIn
		{
			get
			{
				return this._StationIn;
			}
			set
			{
				if ((this._StationIn != value))
				{
					this.SendPropertyChanging();
					this._StationIn = value;
					this.SendPropertyChanged("StationIn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StationOut", DbType="Int NOT NULL")]
		public int StationOut
		{
			get
			{
				return this._StationOut;
			}
			set
			{
				if ((this._StationOut != value))
				{
					this.SendPropertyChanging();
					this._StationOut = value;
					this.SendPropertyChanged("StationOut");
				}
			}
		}
		
		/// <summary>
		/// Whole seconds in an int: the largest storable span is 2,147,483,647 seconds, about 68
		/// years; a 90-minute span is 5400.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeUsageSec", DbType="Int NOT NULL")]
		public int TimeUsageSec
		{
			get
			{
				return this._TimeUsageSec;
			}
			set
			{
				// Comparison with the current value keeps repeated assignments of the same number
				// from marking the row changed.
				if ((this._TimeUsageSec != value))
				{
					this.SendPropertyChanging();
					this._TimeUsageSec = value;
					this.SendPropertyChanged("TimeUsageSec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuleId", DbType="Int NOT NULL")]
		public int RuleId
		{
			get
			{
				return this._RuleId;
			}
			set
			{
				if ((this._RuleId != value))
				{
					this.SendPropertyChanging();
					this._RuleId = value;
					this.SendPropertyChanged("RuleId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared args with an empty name, so a handler cannot tell which property is
		/// about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
