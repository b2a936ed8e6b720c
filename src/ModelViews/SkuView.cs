/*
 * Backs the main window and both dialogs with one view model that holds the groups, the list of
 * items shown, the joining symbols and the numbering settings. Commands are created on first read.
 * The add commands place a blank object in SelectedGroup or SelectedSkuItem, then open a modal
 * dialog through the main window, whose store commands copy that object into the lists. Items are
 * shared by reference between a group and MainSkuItems, which removal relies on. GenerateCode
 * crosses every group's items, numbers each combination and writes the lines to a chosen file.
 */
using SkuGenerator.Commands;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SkuGenerator.ModelViews
{
    public class SkuView : Syncfusion.Windows.Shared.NotificationObject
    {
        #region Private Fields

        /// <summary>
        /// When true, the number comes before the joined short names; otherwise it comes after
        /// them.
        /// </summary>
        private bool _startPos;

        private int _startNumber;

        private int _endNumber;

        /// <summary>
        /// Minimum digit width of the number. PadLeft never truncates: with 4, the number 7 gives
        /// "0007", but 12345 stays 12345.
        /// </summary>
        private int _padding;

        private ObservableCollection<SymbolItem> _symbolItems = new ObservableCollection<SymbolItem>();

        private ObservableCollection<SkuItem> _mainSkuItems = new ObservableCollection<SkuItem>();
        private ObservableCollection<string> _skuCodeList = new ObservableCollection<string>();

        private ObservableCollection<SkuGroup> _skuGroupList = new ObservableCollection<SkuGroup>();

        private MainWindow _mainWindow;

        private RelayCommand _removeGroup;

        private RelayCommand _removeSku;

        private RelayCommand _generateCode;

        private RelayCommand _addGroup;

        private RelayCommand _addItem;

        private RelayCommand _visitSite;

        private RelayCommand _storeGroup;

        private RelayCommand _storeItem;

        private RelayCommand _filterSku;
        #endregion

        #region Ctor

        /// <summary>
        /// Sets the defaults of 1 to 1000 with four digits. SelectedSymbol starts as a fresh
        /// SymbolItem with a null Code, and string concatenation treats that as empty text.
        /// </summary>
        public SkuView(MainWindow mainWindow)
        {
            _mainWindow = mainWindow;

            StartPos = true;
            StartNumber = 1;
            EndNumber = 1000;
            Padding = 4;

            _symbolItems.Add(new SymbolItem() { Name = "None", Code = "" });
            _symbolItems.Add(new SymbolItem() { Name = "-", Code = "-" });
            _symbolItems.Add(new SymbolItem() { Name = "_", Code = "_" });

            SelectedSymbol = new SymbolItem();
        }

        #endregion

        #region Public Properties

        public bool StartPos
        {
            get
            {
                return _startPos;
            }
            set
            {
                _startPos = value;
                RaisePropertyChanged("StartPos");
            }
        }

        public int StartNumber
        {
            get
            {
                return _startNumber;
            }
            set
            {
                _startNumber = value;
                RaisePropertyChanged("StartNumber");
            }
        }

        public int EndNumber
        {
            get
            {
                return _endNumber;
            }
            set
            {
                _endNumber = value;
                RaisePropertyChanged("EndNumber");
            }
        }

        public int Padding
        {
            get
            {
                return _padding;
            }
            set
            {
                _padding = value;
                RaisePropertyChanged("Padding");
            }
        }

        //快捷符号
        public ObservableCollection<SymbolItem> ConnectSymbols
        {
            get
            {
                return _symbolItems;
            }
        }

        public SymbolItem SelectedSymbol { get; set; }

        //已选择SKU
        public ObservableCollection<SkuItem> MainSkuItems
        {
            get
            {
                return _mainSkuItems;
            }
            set
            {
                _mainSkuItems = value;
                RaisePropertyChanged("MainSkuItems");
            }
        }

        /// <summary>
        /// Serves both as the object edited in the group dialog and as the group chosen for removal
        /// or filtering.
        /// </summary>
        public SkuGroup SelectedGroup { get; set; }

        public SkuGroup DropdownGroup { get; set; }

        public SkuItem SelectedSkuItem { get; set; }
        #endregion

        #region Command

        public RelayCommand RemoveGroup
        {
            get
            {
                // The command is built on the first read and reused afterwards.
                _removeGroup = _removeGroup ?? new RelayCommand(RemoveGroupAction);

                return _removeGroup;
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Items are taken out of the main list by reference before the group itself goes; the
        /// group's own item list is left as it was.
        /// </summary>
        private void RemoveGroupAction()
        {
            if (SelectedGroup == null)
            {
                return;
            }

            foreach (var item in SelectedGroup.SkuItems)
            {
                _mainSkuItems.Remove(item);
            }

            _skuGroupList.Remove(SelectedGroup);
        }
        #endregion

        #region Command

        public RelayCommand RemoveSku
        {
            get
            {
                _removeSku = _removeSku ?? new RelayCommand(RemoveSkuAction);

                return _removeSku;
            }
        }
        #endregion

        #region Actions

        /// <summary>
        /// Group items are matched by ShortName, not by reference, and SelectedSkuItem is removed
        /// from the main list once for each group that held a match.
        /// </summary>
        private void RemoveSkuAction()
        {
            if (SelectedSkuItem != null)
            {
                foreach (var group in _skuGroupList)
                {
                    var entity = group.SkuItems.FirstOrDefault(x => x.ShortName == this.SelectedSkuItem.ShortName);
                    if (entity != null)
                    {
                        group.SkuItems.Remove(entity);
                        _mainSkuItems.Remove(SelectedSkuItem);
                    }
                }
            }
        }
        #endregion

        #region Command

        public RelayCommand GenerateCode
        {
            get
            {
                _generateCode = _generateCode ?? new RelayCommand(GenerateCodeAction);

                return _generateCode;
            }
        }

        public ObservableCollection<string> SkuCodeList
        {
            get
            {
                return _skuCodeList;
            }
        }
        #endregion

        public ObservableCollection<SkuGroup> SkuGroupList
        {
            get
            {
                return _skuGroupList;
            }
            set
            {
                _skuGroupList = value;
                RaisePropertyChanged("SkuGroupList");
            }
        }

        #region Add Group

        public RelayCommand AddGroup
        {
            get
            {
                _addGroup = _addGroup ?? new RelayCommand(AddSkuGroup);

                return _addGroup;
            }
        }

        public RelayCommand AddItem
        {
            get
            {
                // Items can only be added once at least one group exists.
                _addItem = _addItem ?? new RelayCommand(AddSkuItem, CanAddItem);

                return _addItem;
            }
        }

        public RelayCommand VisitSite
        {
            get
            {
                _visitSite = _visitSite ?? new RelayCommand(VisitAction);

                return _visitSite;
            }
        }

        private void VisitAction()
        {
            Process.Start("https://www.skutool.example");
        }

        private bool CanAddItem()
        {

            bool canAdd = false;

            if (this._skuGroupList.Count > 0)
            {
                canAdd = true;
            }

            return canAdd;
        }

        /// <summary>
        /// A blank group is selected first so the dialog binds to empty fields; the call returns
        /// when the modal dialog closes.
        /// </summary>
        private void AddSkuGroup()
        {
            SelectedGroup = new SkuGroup();

            _mainWindow.AddGroup();
        }

        public RelayCommand StoreGroup
        {
            get
            {
                _storeGroup = _storeGroup ?? new RelayCommand(StoreSkuGroup, CanStoreGroup);

                return _storeGroup;
            }
        }

        private bool CanStoreGroup()
        {
            bool can = false;

            if (this.SelectedGroup != null)
            {
                if (!string.IsNullOrEmpty(SelectedGroup.Name))
                {
                    can = true;
                }
            }

            return can;
        }

        private void StoreSkuGroup()
        {
            // A name already stored is ignored, and the edited name is then kept in the dialog.
            // Otherwise, a new group carrying only the name is stored, and the edited name is
            // cleared for the next entry.
            var entity = _skuGroupList.FirstOrDefault(x => x.Name == this.SelectedGroup.Name);
            if (entity == null)
            {
                var group = new SkuGroup()
                {
                    Name = SelectedGroup.Name
                };

                _skuGroupList.Add(group);

                SelectedGroup.Name = null;
            }
        }

        private void AddSkuItem()
        {
            // A blank item is selected first so the item dialog starts empty.
            SelectedSkuItem = new SkuItem();

            _mainWindow.AddItem();
        }

        public RelayCommand StoreItem
        {
            get
            {
                _storeItem = _storeItem ?? new RelayCommand(StoreSkuItem, CanStoreItem);

                return _storeItem;
            }
        }

        private bool CanStoreItem()
        {
            bool can = false;

            if (this.SelectedSkuItem != null)
            {
                if (!string.IsNullOrEmpty(SelectedSkuItem.FullName) && !string.IsNullOrEmpty(SelectedSkuItem.ShortName))
                {
                    can = true;
                }
            }

            return can;
        }

        private void StoreSkuItem()
        {
            // The duplicate check covers only MainSkuItems, which after a filter holds one group's
            // items. A match on either FullName or ShortName is enough to reject the item.
            var entities = _mainSkuItems.Where(x => x.FullName == this.SelectedSkuItem.FullName || x.ShortName == this.SelectedSkuItem.ShortName);
            if (entities.Count() > 0)
            {
                return;
            }

            // The item goes into the group chosen in the dropdown, matched by name; with no
            // dropdown group, or no stored group of that name, nothing is stored.
            var groupEntity = DropdownGroup == null ? null : _skuGroupList.FirstOrDefault(x => x.Name == DropdownGroup.Name);
            if (groupEntity == null)
            {
                return;
            }

            // A copy is stored so that clearing the edited object does not alter it, and that same
            // instance goes into both lists.
            var item = new SkuItem()
            {
                FullName = SelectedSkuItem.FullName,
                ShortName = SelectedSkuItem.ShortName,
            };
            _mainSkuItems.Add(item);
            groupEntity.SkuItems.Add(item);

            SelectedSkuItem.FullName = null;
            SelectedSkuItem.ShortName = null;
        }

        public RelayCommand FilterSku
        {
            get
            {
                _filterSku = _filterSku ?? new RelayCommand(FilterSkuItem);

                return _filterSku;
            }
        }

        /// <summary>
        /// The contents are replaced rather than the collection, so bindings to MainSkuItems keep
        /// working.
        /// </summary>
        private void FilterSkuItem()
        {
            if (SelectedGroup == null)
            {
                return;
            }

            _mainSkuItems.Clear();
            foreach (var item in this.SelectedGroup.SkuItems)
            {
                _mainSkuItems.Add(item);
            }
        }
        #endregion

        #region Action

        private void GenerateCodeAction()
        {
            // With no group the product is one empty combination, which has no short names to
            // join, so nothing is generated.
            if (this.SkuGroupList.Count == 0)
            {
                return;
            }

            // Each group's items form one sequence, in SkuGroupList order. For example, Color
            // {r,b} and Size {s} give [r,s] and [b,s]. A group with no items makes the product
            // empty, so an empty text is saved.
            var combinations = this.SkuGroupList.Select(x => x.SkuItems).ToArray().CartesianProduct();

            string connectSymbol = this.SelectedSymbol.Code;//符号

            // With EndNumber below StartNumber, the loop never runs and no line is produced.
            int startNumber = this.StartNumber;
            var skuResult = "";

            // The numbers run from StartNumber to EndNumber, both included, and each number
            // repeats for every combination.
            for (int i = 0; i <= this.EndNumber - startNumber; i++)
            {
                var currentSequence = startNumber + i;
                foreach (var combination in combinations)
                {
                    // Folds the combination into new SkuItems whose ShortName joins the parts. For
                    // example, r and s with "-" give "r-s"; a one-item combination yields the item
                    // itself.
                    var sku = combination.Aggregate((prev, next) => new SkuItem() { ShortName = prev.ShortName + connectSymbol + next.ShortName });

                    if (this.StartPos)
                    {
                        // For example, Padding 4, number 7, symbol "-" and "r-s" give "0007-R-S";
                        // with StartPos false, the line is "R-S-0007".
                        skuResult += currentSequence.ToString().PadLeft(this.Padding, '0') + connectSymbol + sku.ShortName.ToUpper() + System.Environment.NewLine;
                    }
                    else
                    {
                        skuResult += sku.ShortName.ToUpper() + connectSymbol + currentSequence.ToString().PadLeft(this.Padding, '0') + System.Environment.NewLine;
                    }
                }
            }

            var saveFile = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "Text Files(*.txt)|*.txt|All(*.*)|*"
            };

            // ShowDialog returns a nullable bool, and only a confirmed choice writes the file; on
            // cancel, the generated text is dropped.
            if (saveFile.ShowDialog() == true)
            {
                File.WriteAllText(saveFile.FileName, skuResult);
            }
        }
        #endregion
    }
}
