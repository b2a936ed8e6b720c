/*
 * Holds the cross-product helper that turns the item lists of several groups into every ordered
 * combination, plus the small observable data types for symbols, SKU items and groups. SkuItem and
 * SkuGroup raise change notices from their setters, so bound views follow edits.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SkuGenerator.ModelViews
{
    public static class CartesianProd
    {
        /// <summary>
        /// Starts from one empty combination, and for each sequence extends every existing
        /// combination by each of its items. For example, {a,b} then {x} gives [] → [a],[b] →
        /// [a,x],[b,x]. Any empty sequence makes the result empty, while no sequences at all leave
        /// one empty combination. The result is lazy and recomputed on every enumeration.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(
    this IEnumerable<IEnumerable<T>> sequences)
        {
            IEnumerable<IEnumerable<T>> product =
              new[] { Enumerable.Empty<T>() };
            foreach (var sequence in sequences)
            {
                product =
                  product.SelectMany(
                    _ => sequence,
                    (combination, item) => combination.Concat(new[] { item })
                    );
            }
            return product;
        }
    }


    //快捷符号
    public class SymbolItem
    {
        /// <summary>
        /// Text inserted between the parts of a generated code.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }

    //SKU数据
    public class SkuItem : Syncfusion.Windows.Shared.NotificationObject
    {
        private string _fullName;
        private string _shortName;

        public string FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                _fullName = value;
                RaisePropertyChanged("FullName");
            }
        }

        public string ShortName
        {
            get
            {
                return _shortName;
            }
            set
            {
                _shortName = value;
                RaisePropertyChanged("ShortName");
            }
        }
    }

    //SKU组
    public class SkuGroup : Syncfusion.Windows.Shared.NotificationObject
    {
        private string _name;

        public int Order { get; set; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Starts as an empty collection, so a new group can take items at once.
        /// </summary>
        private ObservableCollection<SkuItem> _skuItems = new ObservableCollection<SkuItem>();

        public ObservableCollection<SkuItem> SkuItems
        {
            get
            {
                return _skuItems;
            }
            set
            {
                _skuItems = value;
                RaisePropertyChanged("SkuItems");
            }
        }
    }
}
