/*
 * Holds one PowerServer item's name, location, description and five permission flags for a UI, and
 * raises PropertyChanged whenever a setter actually changes a value. Each flag also has its own
 * list of table names, chosen by the flag's property name as a string. AddItem and RemoveItem edit
 * those lists, and GetTableString joins one of them into a pipe-separated string. Subclasses
 * supply only the item kind and its image. Editing a list raises no PropertyChanged event, so a
 * bound view sees list changes only when it reads the strings again.
 */
using System.ComponentModel;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem
{
    public abstract class VGBaseCRUDItemUI : IVGPowerServerCRUDItemUI, INotifyPropertyChanged
    {
        #region "Private field"

        private string _location;
        private string _name;
        private string _description;

        private bool _canCreate = false;
        /// <summary>
        /// Backs the CanUpdate property, even though its name says edit.
        /// </summary>
        private bool _canEdit = false;
        private bool _canDelete = false;
        private bool _canRead = false;
        private bool _canExecute = false;

        #endregion

        #region Property

        public abstract VGPowerServerCRUDItemType ItemType { get; }

        public abstract Image ItemTypeImage { get; }

        #endregion

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region "List"

        /// <summary>
        /// There is one list per permission flag. Each is created empty with the object and is
        /// never replaced, so references handed out by the internal properties stay valid for the
        /// object's whole life.
        /// </summary>
        private System.Collections.Generic.List<string> _tableNamesCreate = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> _tableNamesRead = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> _tableNamesUpdate = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> _tableNamesDelete = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> _tableNamesExecute = new System.Collections.Generic.List<string>();

        #endregion

        #region Method

        /// <summary>
        /// Because the constructor is internal, only types in this assembly can derive from this
        /// class. Setting Name here goes through the setter, but no handler can be attached yet, so
        /// no event reaches anyone. A null name leaves the value unchanged, because _name already
        /// starts as null.
        /// </summary>
        internal VGBaseCRUDItemUI(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// CallerMemberName makes the compiler pass the calling property's name, so each setter
        /// calls this with no argument; for example, the Location setter raises the event with
        /// "Location". When there are no subscribers the event is null and nothing happens.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Public Properties

        public string Location
        {
            get { return this._location; }
            set
            {
                // The value is compared first, so assigning an equal value raises no event.
                // Strings compare by value, so a different string instance with the same text also
                // counts as unchanged.
                if (this._location != value)
                {
                    this._location = value;
                    NotifyPropertyChanged();
                }
            }
        }

     
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool CanCreate
        {
            get { return _canCreate; }
            set
            {
                if (_canCreate != value)
                {
                    _canCreate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool CanRead
        {
            get { return _canRead; }
            set
            {
                if (_canRead != value)
                {
                    _canRead = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool CanDelete
        {
            get { return _canDelete; }
            set
            {
                if (_canDelete != value)
                {
                    _canDelete = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool CanUpdate
        {
            get { return _canEdit; }
            set
            {
                if (_canEdit != value)
                {
                    _canEdit = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool CanExecute
        {
            get { return _canExecute; }
            set
            {
                if (_canExecute != value)
                {
                    _canExecute = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion

        #region "Internal Properties 

        /// <summary>
        /// Returns the live list, not a copy. Internal callers that add to it directly bypass the
        /// duplicate check in AddItem.
        /// </summary>
        internal System.Collections.Generic.List<string> TableNamesCreate
        {
            get { return _tableNamesCreate; }
        }

        internal System.Collections.Generic.List<string> TableNamesRead
        {
            get { return _tableNamesRead; }
        }

        internal System.Collections.Generic.List<string> TableNamesUpdate
        {
            get { return _tableNamesUpdate; }
        }

        internal System.Collections.Generic.List<string> TableNamesDelete
        {
            get { return _tableNamesDelete; }
        }

        internal System.Collections.Generic.List<string> TableNamesExecute
        {
            get { return _tableNamesExecute; }
        }

        #endregion

        #region "Public Properties for css parsing"

        /// <summary>
        /// Joins only the CanCreate list, which gives the same result as
        /// GetTableString("CanCreate"). idx counts the items already written, so a separator
        /// follows every item except the last. For A, B, C the checks are 1&lt;=2, 2&lt;=2 and
        /// 3&lt;=2, which gives A|B|C. An empty list gives an empty string.
        /// </summary>
        public string Tables
        {
            get
            {
                int idx = 0;
                var builder = new System.Text.StringBuilder();
                foreach (var tablename in this.TableNamesCreate)
                {
                    idx++;
                    builder.Append(tablename);
                    if (idx <= (this.TableNamesCreate.Count - 1))
                        builder.Append("|");

                }
                return builder.ToString();
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Maps a permission property name to its table list, matching exactly and
        /// case-sensitively, then joins the list with '|' the same way Tables does. Any other name
        /// leaves list null, and the foreach then throws a NullReferenceException.
        /// </summary>
        public string GetTableString(string propertyName)
        {
            System.Collections.Generic.List<string> list = null;
            var builder = new System.Text.StringBuilder();
            switch (propertyName)
            {
                case "CanCreate":
                    list = this.TableNamesCreate;
                    break;
                case "CanDelete":
                    list = this.TableNamesDelete;
                    break;
                case "CanUpdate":
                    list = this.TableNamesUpdate;
                    break;
                case "CanRead":
                    list = this.TableNamesRead;
                    break;
                case "CanExecute":
                    list = this.TableNamesExecute;
                    break;
            }
            int idx = 0;
            foreach (var tablename in list)
            {
                idx++;
                builder.Append(tablename);
                if (idx <= (list.Count - 1))
                    builder.Append("|");

            }
            return builder.ToString();
        }

        /// <summary>
        /// Add item to internal List according to property and tablename
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="tableName"></param>
        public void AddItem(string propertyName, string tableName)
        {
            // The Contains check keeps each list free of duplicates, so adding the same table
            // twice leaves one entry. A property name outside the five cases is ignored without
            // error.
            switch (propertyName)
            {
                case "CanCreate":
                    if (!this.TableNamesCreate.Contains(tableName))
                        this.TableNamesCreate.Add(tableName);
                    break;
                case "CanDelete":
                    if (!this.TableNamesDelete.Contains(tableName))
                        this.TableNamesDelete.Add(tableName);
                    break;
                case "CanUpdate":
                    if (!this.TableNamesUpdate.Contains(tableName))
                        this.TableNamesUpdate.Add(tableName);
                    break;
                case "CanRead":
                    if (!this.TableNamesRead.Contains(tableName))
                        this.TableNamesRead.Add(tableName);
                    break;
                case "CanExecute":
                    if (!this.TableNamesExecute.Contains(tableName))
                        this.TableNamesExecute.Add(tableName);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Works as the mirror of AddItem: unknown property names and tables not in the list are
        /// ignored. List.Remove drops only the first match, which is enough while entries arrive
        /// through AddItem, because AddItem never stores a duplicate.
        /// </summary>
        public void RemoveItem(string propertyName, string tableName)
        {
            switch (propertyName)
            {
                case "CanCreate":
                    if (this.TableNamesCreate.Contains(tableName))
                        this.TableNamesCreate.Remove(tableName);
                    break;
                case "CanDelete":
                    if (this.TableNamesDelete.Contains(tableName))
                        this.TableNamesDelete.Remove(tableName);
                    break;
                case "CanUpdate":
                    if (this.TableNamesUpdate.Contains(tableName))
                        this.TableNamesUpdate.Remove(tableName);
                    break;
                case "CanRead":
                    if (this.TableNamesRead.Contains(tableName))
                        this.TableNamesRead.Remove(tableName);
                    break;
                case "CanExecute":
                    if (this.TableNamesExecute.Contains(tableName))
                        this.TableNamesExecute.Remove(tableName);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
