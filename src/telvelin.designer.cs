namespace raltanex {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Database1")]
	public class telvelinDataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public telvelinDataContext() : 
				base(global::raltanex.Properties.Settings.Default.Database1ConnectionString, mappingSource) {
		}
		
		public telvelinDataContext(string connection) : 
				base(connection, mappingSource) {
		}
		
		public telvelinDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		
		public telvelinDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public telvelinDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<Tcommon> Tcommons {
			get {
				return this.GetTable<Tcommon>();
			}
		}
		
		public System.Data.Linq.Table<Tdriver> Tdrivers {
			get {
				return this.GetTable<Tdriver>();
			}
		}
		
		public System.Data.Linq.Table<Tservice> Tservices {
			get {
				return this.GetTable<Tservice>();
			}
		}
		
		public System.Data.Linq.Table<Tuser> Tusers {
			get {
				return this.GetTable<Tuser>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tcommon")]
	public class Tcommon : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_Common;
		
		private string _Name_Common;
		
		private string _Family_Common;
		
		private string _Phone_Common;
		
		private string _Postal_Code;
		
		private string _Address_Common;
		
		private EntitySet<Tservice> _Tservices;

		public Tcommon() {
			this._Tservices = new EntitySet<Tservice>(new Action<Tservice>(this.attach_Tservices), new Action<Tservice>(this.detach_Tservices));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id Common]", Storage="_Id_Common", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_Common {
			get {
				return this._Id_Common;
			}
			set {
				if ((this._Id_Common != value)) {
					this.SendPropertyChanging();
					this._Id_Common = value;
					this.SendPropertyChanged("Id_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Name Common]", Storage="_Name_Common", DbType="NVarChar(50)")]
		public string Name_Common {
			get {
				return this._Name_Common;
			}
			set {
				if ((this._Name_Common != value)) {
					this.SendPropertyChanging();
					this._Name_Common = value;
					this.SendPropertyChanged("Name_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Family Common]", Storage="_Family_Common", DbType="NVarChar(50)")]
		public string Family_Common {
			get {
				return this._Family_Common;
			}
			set {
				if ((this._Family_Common != value)) {
					this.SendPropertyChanging();
					this._Family_Common = value;
					this.SendPropertyChanged("Family_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Phone Common]", Storage="_Phone_Common", DbType="NVarChar(50)")]
		public string Phone_Common {
			get {
				return this._Phone_Common;
			}
			set {
				if ((this._Phone_Common != value)) {
					this.SendPropertyChanging();
					this._Phone_Common = value;
					this.SendPropertyChanged("Phone_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Postal Code]", Storage="_Postal_Code", DbType="NVarChar(50)")]
		public string Postal_Code {
			get {
				return this._Postal_Code;
			}
			set {
				if ((this._Postal_Code != value)) {
					this.SendPropertyChanging();
					this._Postal_Code = value;
					this.SendPropertyChanged("Postal_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Address Common]", Storage="_Address_Common", DbType="NVarChar(200)")]
		public string Address_Common {
			get {
				return this._Address_Common;
			}
			set {
				if ((this._Address_Common != value)) {
					this.SendPropertyChanging();
					this._Address_Common = value;
					this.SendPropertyChanged("Address_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tcommon_Tservice", Storage="_Tservices", ThisKey="Id_Common", OtherKey="Id_Common")]
		public EntitySet<Tservice> Tservices {
			get {
				return this._Tservices;
			}
			set {
				this._Tservices.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Tservices(Tservice entity) {
			this.SendPropertyChanging();
			entity.Tcommon = this;
		}
		
		private void detach_Tservices(Tservice entity) {
			this.SendPropertyChanging();
			entity.Tcommon = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tdriver")]
	public class Tdriver : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_Driver;
		
		private string _Name_Driver;
		
		private string _Family_Driver;
		
		private string _Age_Driver;
		
		private string _History_Driver;
		
		private string _Taahhol_Driver;
		
		private string _Codem_Driver;
		
		private string _Mobile_Driver;
		
		private string _Phone_Driver;
		
		private string _Address_Driver;
		
		private string _Model_Drive;
		
		private string _Fuel_Driver;
		
		private EntitySet<Tservice> _Tservices;

		public Tdriver() {
			this._Tservices = new EntitySet<Tservice>(new Action<Tservice>(this.attach_Tservices), new Action<Tservice>(this.detach_Tservices));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id Driver]", Storage="_Id_Driver", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_Driver {
			get {
				return this._Id_Driver;
			}
			set {
				if ((this._Id_Driver != value)) {
					this.SendPropertyChanging();
					this._Id_Driver = value;
					this.SendPropertyChanged("Id_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Name Driver]", Storage="_Name_Driver", DbType="NVarChar(50)")]
		public string Name_Driver {
			get {
				return this._Name_Driver;
			}
			set {
				if ((this._Name_Driver != value)) {
					this.SendPropertyChanging();
					this._Name_Driver = value;
					this.SendPropertyChanged("Name_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Family Driver]", Storage="_Family_Driver", DbType="NVarChar(50)")]
		public string Family_Driver {
			get {
				return this._Family_Driver;
			}
			set {
				if ((this._Family_Driver != value)) {
					this.SendPropertyChanging();
					this._Family_Driver = value;
					this.SendPropertyChanged("Family_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Age Driver]", Storage="_Age_Driver", DbType="NVarChar(50)")]
		public string Age_Driver {
			get {
				return this._Age_Driver;
			}
			set {
				if ((this._Age_Driver != value)) {
					this.SendPropertyChanging();
					this._Age_Driver = value;
					this.SendPropertyChanged("Age_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[History Driver]", Storage="_History_Driver", DbType="NVarChar(50)")]
		public string History_Driver {
			get {
				return this._History_Driver;
			}
			set {
				if ((this._History_Driver != value)) {
					this.SendPropertyChanging();
					this._History_Driver = value;
					this.SendPropertyChanged("History_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Taahhol Driver]", Storage="_Taahhol_Driver", DbType="NVarChar(50)")]
		public string Taahhol_Driver {
			get {
				return this._Taahhol_Driver;
			}
			set {
				if ((this._Taahhol_Driver != value)) {
					this.SendPropertyChanging();
					this._Taahhol_Driver = value;
					this.SendPropertyChanged("Taahhol_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Codem Driver]", Storage="_Codem_Driver", DbType="NVarChar(50)")]
		public string Codem_Driver {
			get {
				return this._Codem_Driver;
			}
			set {
				if ((this._Codem_Driver != value)) {
					this.SendPropertyChanging();
					this._Codem_Driver = value;
					this.SendPropertyChanged("Codem_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Mobile Driver]", Storage="_Mobile_Driver", DbType="NVarChar(50)")]
		public string Mobile_Driver {
			get {
				return this._Mobile_Driver;
			}
			set {
				if ((this._Mobile_Driver != value)) {
					this.SendPropertyChanging();
					this._Mobile_Driver = value;
					this.SendPropertyChanged("Mobile_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Phone Driver]", Storage="_Phone_Driver", DbType="NVarChar(50)")]
		public string Phone_Driver {
			get {
				return this._Phone_Driver;
			}
			set {
				if ((this._Phone_Driver != value)) {
					this.SendPropertyChanging();
					this._Phone_Driver = value;
					this.SendPropertyChanged("Phone_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Address Driver]", Storage="_Address_Driver", DbType="NVarChar(50)")]
		public string Address_Driver {
			get {
				return this._Address_Driver;
			}
			set {
				if ((this._Address_Driver != value)) {
					this.SendPropertyChanging();
					this._Address_Driver = value;
					this.SendPropertyChanged("Address_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Model Drive]", Storage="_Model_Drive", DbType="NVarChar(50)")]
		public string Model_Drive {
			get {
				return this._Model_Drive;
			}
			set {
				if ((this._Model_Drive != value)) {
					this.SendPropertyChanging();
					this._Model_Drive = value;
					this.SendPropertyChanged("Model_Drive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Fuel Driver]", Storage="_Fuel_Driver", DbType="NVarChar(50)")]
		public string Fuel_Driver {
			get {
				return this._Fuel_Driver;
			}
			set {
				if ((this._Fuel_Driver != value)) {
					this.SendPropertyChanging();
					this._Fuel_Driver = value;
					this.SendPropertyChanged("Fuel_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tdriver_Tservice", Storage="_Tservices", ThisKey="Id_Driver", OtherKey="Id_Driver")]
		public EntitySet<Tservice> Tservices {
			get {
				return this._Tservices;
			}
			set {
				this._Tservices.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Tservices(Tservice entity) {
			this.SendPropertyChanging();
			entity.Tdriver = this;
		}
		
		private void detach_Tservices(Tservice entity) {
			this.SendPropertyChanging();
			entity.Tdriver = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tservice")]
	public class Tservice : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_Service;
		
		private System.Nullable<int> _Id_Driver;
		
		private string _Time_Start;
		
		private string _Date_Start;
		
		private string _Rent_Service;
		
		private string _Time_End;
		
		private string _Date_End;
		
		private System.Nullable<int> _Id_Common;
		
		private string _Address_Service;
		
		private EntityRef<Tcommon> _Tcommon;
		
		private EntityRef<Tdriver> _Tdriver;

		public Tservice() {
			this._Tcommon = default(EntityRef<Tcommon>);
			this._Tdriver = default(EntityRef<Tdriver>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id Service]", Storage="_Id_Service", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_Service {
			get {
				return this._Id_Service;
			}
			set {
				if ((this._Id_Service != value)) {
					this.SendPropertyChanging();
					this._Id_Service = value;
					this.SendPropertyChanged("Id_Service");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id Driver]", Storage="_Id_Driver", DbType="Int")]
		public System.Nullable<int> Id_Driver {
			get {
				return this._Id_Driver;
			}
			set {
				if ((this._Id_Driver != value)) {
					if (this._Tdriver.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Id_Driver = value;
					this.SendPropertyChanged("Id_Driver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Time Start]", Storage="_Time_Start", DbType="NVarChar(50)")]
		public string Time_Start {
			get {
				return this._Time_Start;
			}
			set {
				if ((this._Time_Start != value)) {
					this.SendPropertyChanging();
					this._Time_Start = value;
					this.SendPropertyChanged("Time_Start");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Date Start]", Storage="_Date_Start", DbType="NVarChar(50)")]
		public string Date_Start {
			get {
				return this._Date_Start;
			}
			set {
				if ((this._Date_Start != value)) {
					this.SendPropertyChanging();
					this._Date_Start = value;
					this.SendPropertyChanged("Date_Start");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Rent Service]", Storage="_Rent_Service", DbType="NVarChar(50)")]
		public string Rent_Service {
			get {
				return this._Rent_Service;
			}
			set {
				if ((this._Rent_Service != value)) {
					this.SendPropertyChanging();
					this._Rent_Service = value;
					this.SendPropertyChanged("Rent_Service");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Time End]", Storage="_Time_End", DbType="NVarChar(50)")]
		public string Time_End {
			get {
				return this._Time_End;
			}
			set {
				if ((this._Time_End != value)) {
					this.SendPropertyChanging();
					this._Time_End = value;
					this.SendPropertyChanged("Time_End");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Date End]", Storage="_Date_End", DbType="NVarChar(50)")]
		public string Date_End {
			get {
				return this._Date_End;
			}
			set {
				if ((this._Date_End != value)) {
					this.SendPropertyChanging();
					this._Date_End = value;
					this.SendPropertyChanged("Date_End");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id Common]", Storage="_Id_Common", DbType="Int")]
		public System.Nullable<int> Id_Common {
			get {
				return this._Id_Common;
			}
			set {
				if ((this._Id_Common != value)) {
					if (this._Tcommon.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Id_Common = value;
					this.SendPropertyChanged("Id_Common");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Address Service]", Storage="_Address_Service", DbType="NVarChar(200)")]
		public string Address_Service {
			get {
				return this._Address_Service;
			}
			set {
				if ((this._Address_Service != value)) {
					this.SendPropertyChanging();
					this._Address_Service = value;
					this.SendPropertyChanged("Address_Service");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tcommon_Tservice", Storage="_Tcommon", ThisKey="Id_Common", OtherKey="Id_Common", IsForeignKey=true)]
		public Tcommon Tcommon {
			get {
				return this._Tcommon.Entity;
			}
			set {
				Tcommon previousValue = this._Tcommon.Entity;
				if (((previousValue != value) 
							|| (this._Tcommon.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Tcommon.Entity = null;
						previousValue.Tservices.Remove(this);
					}
					this._Tcommon.Entity = value;
					if ((value != null)) {
						value.Tservices.Add(this);
						this._Id_Common = value.Id_Common;
					}
					else {
						this._Id_Common = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tcommon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tdriver_Tservice", Storage="_Tdriver", ThisKey="Id_Driver", OtherKey="Id_Driver", IsForeignKey=true)]
		public Tdriver Tdriver {
			get {
				return this._Tdriver.Entity;
			}
			set {
				Tdriver previousValue = this._Tdriver.Entity;
				if (((previousValue != value) 
							|| (this._Tdriver.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Tdriver.Entity = null;
						previousValue.Tservices.Remove(this);
					}
					this._Tdriver.Entity = value;
					if ((value != null)) {
						value.Tservices.Add(this);
						this._Id_Driver = value.Id_Driver;
					}
					else {
						this._Id_Driver = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tdriver");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tuser")]
	public class Tuser : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_User;
		
		private string _User_Name;
		
		private string _User_Family;
		
		private string _Use;
		
		private string _Pass;

		public Tuser() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Id User]", Storage="_Id_User", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_User {
			get {
				return this._Id_User;
			}
			set {
				if ((this._Id_User != value)) {
					this.SendPropertyChanging();
					this._Id_User = value;
					this.SendPropertyChanged("Id_User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User Name]", Storage="_User_Name", DbType="NVarChar(50)")]
		public string User_Name {
			get {
				return this._User_Name;
			}
			set {
				if ((this._User_Name != value)) {
					this.SendPropertyChanging();
					this._User_Name = value;
					this.SendPropertyChanged("User_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User Family]", Storage="_User_Family", DbType="NVarChar(50)")]
		public string User_Family {
			get {
				return this._User_Family;
			}
			set {
				if ((this._User_Family != value)) {
					this.SendPropertyChanging();
					this._User_Family = value;
					this.SendPropertyChanged("User_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Use]", Storage="_Use", DbType="NVarChar(50)")]
		public string Use {
			get {
				return this._Use;
			}
			set {
				if ((this._Use != value)) {
					this.SendPropertyChanging();
					this._Use = value;
					this.SendPropertyChanged("Use");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pass", DbType="NVarChar(50)")]
		public string Pass {
			get {
				return this._Pass;
			}
			set {
				if ((this._Pass != value)) {
					this.SendPropertyChanging();
					this._Pass = value;
					this.SendPropertyChanged("Pass");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
