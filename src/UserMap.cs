/*
 * Maps one row of dbo.UserMap, linking a user id to a two-character site code with a date, to a
 * LINQ to SQL entity whose setters raise change events only when a value actually changes.
 */
namespace SOSSData
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserMap")]
	public class UserMap : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _User_Id;
		
		private string _Site_Code;
		
		private System.DateTime _C_Date;
		
		public UserMap()
		{
		}
		
		/// <summary>
		/// User_Id and Site_Code together form the composite primary key; neither is
		/// database-generated, so the caller must set both before insert, and each pair must be
		/// unique.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int User_Id
		{
			get
			{
				return this._User_Id;
			}
			set
			{
				if ((this._User_Id != value))
				{
					this.SendPropertyChanging();
					this._User_Id = value;
					this.SendPropertyChanged("User_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Site_Code", DbType="VarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Site_Code
		{
			get
			{
				return this._Site_Code;
			}
			set
			{
				if ((this._Site_Code != value))
				{
					this.SendPropertyChanging();
					this._Site_Code = value;
					this.SendPropertyChanged("Site_Code");
				}
			}
		}
		
		/// <summary>
		/// Unset it is DateTime.MinValue, earlier than any SQL Server DateTime value, so it must be
		/// assigned before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_C_Date", DbType="DateTime NOT NULL")]
		public System.DateTime C_Date
		{
			get
			{
				return this._C_Date;
			}
			set
			{
				if ((this._C_Date != value))
				{
					this.SendPropertyChanging();
					this._C_Date = value;
					this.SendPropertyChanged("C_Date");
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
		
		/// <summary>
		/// Raised after the field is written, carrying the exact property name, for example
		/// Site_Code.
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
