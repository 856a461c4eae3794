/*
 * Represents one ProductInfo table row, keyed by Id, with a factory link, a mode, twelve generic
 * text columns and a sort position. It also has a selection flag that exists only in memory.
 * PetaPoco maps the persisted properties, IsSelected raises change notification so bound views can
 * react, and Clone yields a separate copy of the stored values.
 */
using PetaPoco;
using System;
using System.ComponentModel;

namespace BeePC_Model.IxvirioUIModel
{
    [TableName("ProductInfo")]
    [PrimaryKey("Id")]
    public class ProductInfo : INotifyPropertyChanged,ICloneable
    {
        public int Id { get; set; }
        /// <summary>
        /// 厂家Id
        /// </summary>
        public int FactoryId { get; set; }
        /// <summary>
        /// Backing field for IsSelected. It is not a column because the property is excluded from
        /// PetaPoco mapping, so every newly created object starts with false.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// 是否选中
        /// </summary>
        [PetaPoco.Ignore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Raises the event on every set, even when the value is unchanged. The name is
                // hard-coded and must match the property name.
                OnPropertyChanged("IsSelected");
            }
        }
        /// <summary>
        /// 产品类型
        /// </summary>
        public int FMode { get; set; }
        public string ColumnValue1 { get; set; }
        public string ColumnValue2 { get; set; }
        public string ColumnValue3 { get; set; }
        public string ColumnValue4 { get; set; }
        public string ColumnValue5 { get; set; }
        public string ColumnValue6 { get; set; }
        public string ColumnValue7 { get; set; }
        public string ColumnValue8 { get; set; }
        public string ColumnValue9 { get; set; }
        public string ColumnValue10 { get; set; }
        public string ColumnValue11 { get; set; }
        public string ColumnValue12 { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortId { get; set; }

        #region 实现Property Changed
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName = "")
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }
        #endregion


        /// <summary>
        /// Copies every persisted column except Id, which stays 0 on the copy, and leaves
        /// IsSelected false. The strings can be shared because .NET strings are immutable.
        /// </summary>
        public object Clone()
        {
            return new ProductInfo()
            {
                FactoryId = this.FactoryId,
                FMode = this.FMode,
                ColumnValue1 = this.ColumnValue1,
                ColumnValue2 = this.ColumnValue2,
                ColumnValue3 = this.ColumnValue3,
                ColumnValue4 = this.ColumnValue4,
                ColumnValue5 = this.ColumnValue5,
                ColumnValue6 = this.ColumnValue6,
                ColumnValue7 = this.ColumnValue7,
                ColumnValue8 = this.ColumnValue8,
                ColumnValue9 = this.ColumnValue9,
                ColumnValue10 = this.ColumnValue10,
                ColumnValue11 = this.ColumnValue11,
                ColumnValue12 = this.ColumnValue12,
                SortId = this.SortId
            };
        }
    }


}
