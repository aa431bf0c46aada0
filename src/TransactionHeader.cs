/*
 * Maps one row of dbo.TransactionHeader to a LINQ to SQL entity whose setters report every change,
 * so a DataContext can track edits. Each setter compares the new value with its backing field and,
 * only on a difference, raises PropertyChanging before the write and PropertyChanged after it,
 * through two overridable protected methods.
 */
namespace SOSSData
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransactionHeader")]
	public class TransactionHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every changing event; its empty property name tells
		/// handlers only that some property of this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _TransactionId;
		
		private string _SiteId;
		
		private System.DateTime _EntryTime;
		
		private int _PackageSize;
		
		private System.Nullable<int> _StartId;
		
		private string _EndId;
		
		private int _IsCompleted;
		
		public TransactionHeader()
		{
		}
		
		/// <summary>
		/// Database-generated identity: a value assigned before insert is not sent, and
		/// AutoSync.OnInsert copies the new key into _Id after the row is inserted.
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
					// Must run before the field changes, because the change tracker takes its
					// snapshot of the original values when this event fires.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionId", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string TransactionId
		{
			get
			{
				return this._TransactionId;
			}
			set
			{
				if ((this._TransactionId != value))
				{
					this.SendPropertyChanging();
					this._TransactionId = value;
					this.SendPropertyChanged("TransactionId");
				}
			}
		}
		
		/// <summary>
		/// The two-character limit exists only in the DbType; the setter accepts any string,
		/// including null, and leaves both limits to the database.
		/// </summary>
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
		
		/// <summary>
		/// Left unassigned it stays DateTime.MinValue, earlier than any value a SQL Server DateTime
		/// column accepts, so set it before inserting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryTime", DbType="DateTime NOT NULL")]
		public System.DateTime EntryTime
		{
			get
			{
				return this._EntryTime;
			}
			set
			{
				if ((this._EntryTime != value))
				{
					this.SendPropertyChanging();
					this._EntryTime = value;
					this.SendPropertyChanged("EntryTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageSize", DbType="Int NOT NULL")]
		public int PackageSize
		{
			get
			{
				return this._PackageSize;
			}
			set
			{
				if ((this._PackageSize != value))
				{
					this.SendPropertyChanging();
					this._PackageSize = value;
					this.SendPropertyChanged("PackageSize");
				}
			}
		}
		
		/// <summary>
		/// Nullable: null and any number compare as different, so setting it to or from null raises
		/// both events, while null over null raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartId", DbType="Int")]
		public System.Nullable<int> StartId
		{
			get
			{
				return this._StartId;
			}
			set
			{
				if ((this._StartId != value))
				{
					this.SendPropertyChanging();
					this._StartId = value;
					this.SendPropertyChanged("StartId");
				}
			}
		}
		
		/// <summary>
		/// NChar(10) is fixed length, so values read back are padded with trailing spaces to ten
		/// characters and may not equal the string that was stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndId", DbType="NChar(10)")]
		public string EndId
		{
			get
			{
				return this._EndId;
			}
			set
			{
				if ((this._EndId != value))
				{
					this.SendPropertyChanging();
					this._EndId = value;
					this.SendPropertyChanged("EndId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCompleted", DbType="Int NOT NULL")]
		public int IsCompleted
		{
			get
			{
				return this._IsCompleted;
			}
			set
			{
				if ((this._IsCompleted != value))
				{
					this.SendPropertyChanging();
					this._IsCompleted = value;
					this.SendPropertyChanged("IsCompleted");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
