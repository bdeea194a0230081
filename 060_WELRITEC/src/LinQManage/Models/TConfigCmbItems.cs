/*
 * Maps one row of the main.t_config_cmbItems table to an entity for DbLinq, giving each column a
 * matching XML element and JSON property name. Each column setter writes only when the value
 * differs. It raises PropertyChanging before the write and PropertyChanged after it, so a change
 * tracker sees the state on both sides. The TConFigEditForm association keeps both ends in step:
 * assigning a form moves this item between the forms' TConFigCmBItems collections and copies the
 * form's ID into ControlID, the foreign key.
 */
#pragma warning disable 1591

namespace LinQManage.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.t_config_cmbItems")]
	public class TConfigCmbItems : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public TConfigCmbItems()
		{
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null)) {
				// One shared args object with an empty property name serves every changing event,
				// so listeners are not told which property is about to change.
				this.PropertyChanging(this, LinQManage.Models.TConfigCmbItems.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _controlID;
		private int _id;
		private string _itemText;
		private string _itemValue;
		private global::DbLinq.Data.Linq.EntityRef<TConfigEditForm> _tcOnFigEditForm;

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_controlID", Name="controlId", DbType="INTEGER(8)", AutoSync=AutoSync.Never, IsPrimaryKey=false, IsDbGenerated=false, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Xml.Serialization.XmlElementAttribute("controlId")]
		[global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "controlId")]
		public int ControlID
		{
			get
			{
				return this._controlID;
			}
			set
			{
				// An equal value returns early and no event fires; for the string properties !=
				// compares content, not reference.
				if ((this._controlID != value))
				{
					this.SendPropertyChanging();
					this._controlID = value;
					this.SendPropertyChanged("ControlID");
				}
			}
		}
		
		/// <summary>
		/// The primary key is marked IsDbGenerated, so the database supplies its value on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", AutoSync=AutoSync.Never, IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Xml.Serialization.XmlElementAttribute("id")]
		[global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "id")]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemText", Name="itemText", DbType="TEXT(50)", AutoSync=AutoSync.Never, IsPrimaryKey=false, IsDbGenerated=false, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Xml.Serialization.XmlElementAttribute("itemText")]
		[global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "itemText")]
		public string ItemText
		{
			get
			{
				return this._itemText;
			}
			set
			{
				if ((this._itemText != value))
				{
					this.SendPropertyChanging();
					this._itemText = value;
					this.SendPropertyChanged("ItemText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemValue", Name="itemValue", DbType="TEXT(20)", AutoSync=AutoSync.Never, IsPrimaryKey=false, IsDbGenerated=false, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Xml.Serialization.XmlElementAttribute("itemValue")]
		[global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "itemValue")]
		public string ItemValue
		{
			get
			{
				return this._itemValue;
			}
			set
			{
				if ((this._itemValue != value))
				{
					this.SendPropertyChanging();
					this._itemValue = value;
					this.SendPropertyChanged("ItemValue");
				}
			}
		}
		
		/// <summary>
		/// Links this row's ControlID to the ID of a TConfigEditForm row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tcOnFigEditForm", OtherKey="ID", ThisKey="ControlID", Name="fk_t_config_cmbItems_0", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCode]
		public TConfigEditForm TConFigEditForm
		{
			get
			{
				return this._tcOnFigEditForm.Entity;
			}
			set
			{
				TConfigEditForm previousValue = this._tcOnFigEditForm.Entity;
				// The comparison is by reference, so assigning the same form again does nothing.
				if (((object)previousValue != (object)value))
				{
					if ((previousValue != null))
					{
						// The old link is cleared before Remove, so this item no longer points at
						// the old form while it leaves that form's collection.
						this._tcOnFigEditForm.Entity = null;
						previousValue.TConFigCmBItems.Remove(this);
					}
					this._tcOnFigEditForm.Entity = value;
					if ((value != null))
					{
						value.TConFigCmBItems.Add(this);
						// The field is written directly, so ControlID changes without raising
						// either event; assigning a form whose ID is 7 sets ControlID to 7.
						this._controlID = value.ID;
					}
					else
					{
						// Setting the form to null resets ControlID to 0, the default for int.
						this._controlID = default(int);
					}
				}
			}
		}
	}
}
#pragma warning restore 1591
