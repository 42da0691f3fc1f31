/*
 * Tree node that owns one PowerServer permission extension for its parent permission and builds
 * the CRUD grid its editor shows. AddPowerServerSecurity creates the extension when the permission
 * has none, seeds rows from the application's table mappings and packaged data windows, then saves
 * it. LoadExistingPowerServerSecurity rebuilds the rows in two passes: first data window rows with
 * any saved flags, then table rows whose flags are derived from the data windows mapped to them.
 * SavePowerServerSecurityForPermission writes the data window rows back into the extension's CRUD
 * matrix and persists the permission through the repository. The wrapper in _powerServerSecurityUI
 * is shared state that loading without an argument, deleting and saving all read, so an add or a
 * load with an argument has to set it first.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Permission.Extension;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talmerex.VisualGuard.Security.Permission.Extension.PowerServer;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer
{
    /// <summary>
    /// Represents a PowerServer security node in the tree
    /// </summary>
    class PowerServerSecurityNode : SRNode, IRepositoryContainedNode
    {
        /// <summary>
        /// Converted to a string and passed as the base node key in the constructor; shared by
        /// every instance.
        /// </summary>
        private static int PBServerSecurityPrefix = 60;
        private PowerServerSecurityEditor _editor;

        PermissionNode _permissionNode;
        private NamedImage _image;

        /// <summary>
        /// Set by AddPowerServerSecurity or by LoadExistingPowerServerSecurity with an argument;
        /// until one of those runs, Delete, Refresh and Save fail inside their try blocks and end
        /// in the error dialog.
        /// </summary>
        private VGPowerServerExtensionInformationUI _powerServerSecurityUI; //PowerServer Security Config information

        internal VGPowerServerExtensionInformationUI PowerServerSecurityUI
        {
            get { return _powerServerSecurityUI; }
        }

        /// <summary>
        /// Copies deletability from the permission node, while the node itself is read-only and
        /// cannot be renamed or printed.
        /// </summary>
        internal PowerServerSecurityNode(PermissionNode permissionNode)
            : base(PBServerSecurityPrefix.ToString())
        {
            _permissionNode = permissionNode;

            this.Description = ActionResources.PbPowerServerDescription;
            this.Name = ActionResources.PbPowerServerNodeName;
          
            this.IsRenamable = false;
            this.IsPrintable = false;
            this.IsReadOnly = true;
            this.IsDeletable = permissionNode.IsDeletable;
        }

        public override void RemoveFromMenuAction()
        {
            Delete();
        }

        /// <summary>
        /// Removes the extension with the wrapper's Id from the permission, persists the permission
        /// through the repository, then detaches this node; any exception jumps to the dialog, so
        /// the node stays in the tree unless both earlier steps succeed.
        /// </summary>
        protected void Delete()
        {
            try
            {
                _permissionNode.objVGPermission.RemoveExtension(_powerServerSecurityUI.PowerServerSecurity.Id);
                Repository.Runtime.Permissions.UpdatePermission(this.Permission.objVGPermission);
                RemoveNode(true, false);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm uef = new UnhandledExceptionForm(ex, true);
                uef.MessageText = ex.Message;
                uef.ShowDialog();
            }
        }

        [Browsable(false)]
        public PermissionNode Permission
        {
            // Casts the parent, so this is null while the node has no parent and throws if the
            // parent is some other node type.
            get { return (PermissionNode)Parent; }
        }

        public override NamedImage Image
        {
            get
            {
                // Created on first access and cached for later reads.
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource.pb_server_16, "PowerserverNode");
                }
                return _image;
            }
        }

        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                // Returns null rather than throwing when the node has no parent permission.
                if (Permission == null)
                {
                    return null;
                }
                return Permission.Repository;
            }
        }

        public override VGEditor GetEditor()
        {
            // One editor per node, created lazily and reused on later calls.
            if (_editor == null)
            {
                _editor = new PowerServerSecurityEditor(this);
            }

            return _editor;
        }

        /// <summary>
        /// Calls the load without an argument, so it re-reads the extension whose Id matches the
        /// current wrapper.
        /// </summary>
        public override void Refresh()
        {
            LoadExistingPowerServerSecurity();
        }

        /// <summary>
        /// Does nothing when the permission already has any extension, of any type; otherwise it
        /// creates a named extension, seeds default rows and saves it at once.
        /// </summary>
        internal void AddPowerServerSecurity()
        {
            using (new WaitCursor())
            {
                try
                {
                    if (this.Permission.objVGPermission.Extensions == null || this.Permission.objVGPermission.Extensions.Count <= 0)
                    {
                        VGPermissionExtPowerServerInformation powerServer = new VGPermissionExtPowerServerInformation();
                        powerServer.Name = ActionResources.PbPowerServerNodeName;

                        //Create a default CRUD Matrix
                        List<VGBaseCRUDItemUI> crudItemsUI = new List<VGBaseCRUDItemUI>();
                        // Without a packaged target structure, the extension is saved with an
                        // empty row list.
                        if (_permissionNode.Application.PBTargetStructure != null)
                        {
                            //Get all Datawindows from packaged source
                            List<Security.PowerBuilder.PBLStructure.VGPBComponentStructure> allComponents = _permissionNode.Application.PBTargetStructure.GetAllComponents();

                            //Get all tables/datawindow mapping from packaged source
                            var pbMapping = _permissionNode.Application.PBComponentMappings;

                            //Populate with tables
                            if (pbMapping?.ComponentMappings != null)
                            {
                                // Dedupes tables by name: the first mapping with a given name
                                // supplies the description, and later ones are skipped.
                                List<string> hashTables = new List<string>();
                                foreach (var tableMapping in pbMapping.ComponentMappings)
                                {
                                    if (!hashTables.Contains(tableMapping.Name))
                                    {
                                        hashTables.Add(tableMapping.Name);
                                        VGTableCRUDItemUI newItem = new VGTableCRUDItemUI(tableMapping.Name);
                                        newItem.Description = tableMapping.Description;
                                        crudItemsUI.Add(newItem);
                                    }
                                }
                            }

                            //Populate with datawindows
                            var allDataWindows = allComponents.Where(x => x.ComponentType == Security.PowerBuilder.PBReader.VGPBTypeReader.Datawindow).ToList();
                            // Here data window rows come after the table rows, unlike in the load.
                            // They carry only the flags their constructor gives them, and
                            // duplicate names are skipped the same way.
                            List<string> hashDWs = new List<string>();
                            foreach (var datawindow in allDataWindows)
                            {
                                if (!hashDWs.Contains(datawindow.Name))
                                {
                                    hashDWs.Add(datawindow.Name);
                                    VGDataWindowCRUDItemUI newItem = new VGDataWindowCRUDItemUI(datawindow.Name);
                                    newItem.Description = datawindow.Description;
                                    crudItemsUI.Add(newItem);
                                }
                            }
                        }
                        // Save reads the new wrapper, so it must be assigned before the call.
                        _powerServerSecurityUI = new VGPowerServerExtensionInformationUI(powerServer,crudItemsUI);
                        SavePowerServerSecurityForPermission();
                    }
                }
                catch (Exception ex)
                {
                    UnhandledExceptionForm uef = new UnhandledExceptionForm(ex, true);
                    uef.MessageText = ex.Message;
                    uef.ShowDialog();
                }
            }
        }

        /// <summary>
        /// With an argument, starts a fresh wrapper around it; without one, looks up the extension
        /// whose Id matches the current wrapper, which must therefore already exist. Data window
        /// rows are built first because the table rows' flags are computed from them.
        /// </summary>
        internal void LoadExistingPowerServerSecurity(VGPermissionExtPowerServerInformation existingPowerServerInformation = null)
        {
            using (new WaitCursor())
            {
                try
                {
                    List<VGBaseCRUDItemUI> crudItemsUI = new List<VGBaseCRUDItemUI>();
                    VGPermissionExtPowerServerInformation powerServerInformation = null;
                    if (existingPowerServerInformation != null)
                    {
                        powerServerInformation = existingPowerServerInformation;
                        // The wrapper's constructor turns the null row list into an empty one; the
                        // rows built below replace it at the end.
                        _powerServerSecurityUI = new VGPowerServerExtensionInformationUI(powerServerInformation, null);
                    }
                    else
                    {
                        // If the matching extension is not a PowerServer one, the cast throws into
                        // the catch. If there is no match, the information stays null, so no saved
                        // flags are copied and the wrapper's extension is set to null at the end.
                        powerServerInformation = (VGPermissionExtPowerServerInformation)this.Permission.objVGPermission.Extensions.FirstOrDefault(x => x.Id == _powerServerSecurityUI.PowerServerSecurity.Id);
                    }

                    //Get all tables/datawindow mapping from packaged source
                    var pbMapping = _permissionNode.Application.PBComponentMappings;
                    List<string> hashDWs = new List<string>();

                    //Populate with datawindows
                    if (_permissionNode.Application?.PBTargetStructure != null)
                    {
                        // Saved flags are looked up only when the matrix has entries; otherwise
                        // new rows keep the flags their constructor gives them.
                        bool hasExistingValues = powerServerInformation != null && powerServerInformation.CRUDMatrix != null && powerServerInformation.CRUDMatrix.Count > 0;
                        List<Security.PowerBuilder.PBLStructure.VGPBComponentStructure> dataWindows = _permissionNode.Application.PBTargetStructure.GetAllComponents(Security.PowerBuilder.PBReader.VGPBTypeReader.Datawindow);
                        foreach (var component in dataWindows)
                        {
                            // A name already seen is skipped, so the first data window with that
                            // name wins.
                            if (!hashDWs.Contains(component.Name))
                            {
                                VGDataWindowCRUDItemUI newItem = new VGDataWindowCRUDItemUI(component.Name);
                                newItem.Name = component.Name;
                                newItem.Description = component.Description;
                                newItem.Location = string.Empty;

                                if (hasExistingValues)
                                {
                                    // Matches saved entries by component name; a data window with
                                    // no saved entry keeps its default flags.
                                    VGPowerServerComponentCRUD crud = powerServerInformation.CRUDMatrix.FirstOrDefault(x => x.ComponentName == component.Name);
                                    if (crud != null)
                                    {
                                        newItem.CanCreate = crud.CanCreate;
                                        newItem.CanDelete = crud.CanDelete;
                                        newItem.CanUpdate = crud.CanUpdate;
                                        newItem.CanRead = crud.CanRead;
                                        newItem.CanExecute = crud.CanExecute;
                                    }
                                }
                                crudItemsUI.Add(newItem);
                                hashDWs.Add(component.Name);
                            }
                        }
                    }

                    // Table rows are appended after all data window rows, so the flag check below
                    // can look up each mapped data window in crudItemsUI.
                    if (pbMapping != null)
                    {
                        List<string> hashTables = new List<string>();
                        //Populate with tables
                        foreach (var tableMapping in pbMapping.ComponentMappings)
                        {
                            if (!hashTables.Contains(tableMapping.Name))
                            {
                                hashTables.Add(tableMapping.Name);
                                VGTableCRUDItemUI newItem = new VGTableCRUDItemUI(tableMapping.Name);
                                newItem.Description = tableMapping.Description;

                                //Populate CRUD Permissions
                                foreach (var character in "CRUDX")
                                {
                                    // A table gets a flag only if every data window mapped to it
                                    // already has that flag. For example, a table mapped to two
                                    // data windows that both allow read, where only one allows
                                    // update, gets CanRead set and CanUpdate left unset.
                                    if (CheckIfAllDataWindowsForTableContainsProperty(character.ToString(), tableMapping,crudItemsUI))
                                    {
                                        switch (character)
                                        {
                                            // Each case sets the table's flag, then passes the
                                            // matching property name and this table's name to
                                            // AddItem on every mapped data window row that is
                                            // found; the other four cases follow the same pattern.
                                            case 'C':
                                                newItem.CanCreate = true;
                                                foreach (var datawindow in tableMapping.CRUDItems)
                                                {
                                                    var findDatawindow = crudItemsUI.Find(x=>x.Name == datawindow.ComponentName);
                                                    if (findDatawindow != null)
                                                        findDatawindow.AddItem("CanCreate", tableMapping.Name);
                                                }
                                                break;

                                            case 'R':
                                                newItem.CanRead = true;
                                                foreach (var datawindow in tableMapping.CRUDItems)
                                                {
                                                    var findDatawindow = crudItemsUI.Find(x=>x.Name == datawindow.ComponentName);
                                                    if (findDatawindow != null)
                                                        findDatawindow.AddItem("CanRead", tableMapping.Name);
                                                }
                                                break;

                                            case 'U':
                                                newItem.CanUpdate = true;
                                                foreach (var datawindow in tableMapping.CRUDItems)
                                                {
                                                    var findDatawindow = crudItemsUI.Find(x => x.Name == datawindow.ComponentName);
                                                    if (findDatawindow != null)
                                                        findDatawindow.AddItem("CanUpdate", tableMapping.Name);
                                                }
                                                break;

                                            case 'D':
                                                newItem.CanDelete = true;
                                                foreach (var datawindow in tableMapping.CRUDItems)
                                                {
                                                    var findDatawindow = crudItemsUI.Find(x => x.Name == datawindow.ComponentName);
                                                    if (findDatawindow != null)
                                                        findDatawindow.AddItem("CanDelete", tableMapping.Name);
                                                }
                                                break;

                                            case 'X':
                                                newItem.CanExecute = true;
                                                foreach (var datawindow in tableMapping.CRUDItems)
                                                {
                                                    var findDatawindow = crudItemsUI.Find(x => x.Name == datawindow.ComponentName);
                                                    if (findDatawindow != null)
                                                        findDatawindow.AddItem("CanExecute", tableMapping.Name);
                                                }
                                                break;
                                        }
                                    }
                                }
                                // The table row is added even when no flag was derived, so every
                                // distinct mapped table appears in the grid.
                                crudItemsUI.Add(newItem);
                            }
                        }
                    }

                    // The wrapper takes the new information and rows only after both passes
                    // finish; an exception earlier leaves the wrapper's previous rows in place.
                    _powerServerSecurityUI.PowerServerSecurity = powerServerInformation;
                    _powerServerSecurityUI.CrudItemsUI = crudItemsUI;
                }
                catch (Exception ex)
                {
                    UnhandledExceptionForm uef = new UnhandledExceptionForm(ex, true);
                    uef.MessageText = ex.Message;
                    uef.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Adds the table under propertyName to a data window row only when the mapping's CRUD item
        /// contains the one-letter code, e.g. CanUpdate becomes U. If no row is passed in, it is
        /// looked up by the mapping's component name, and a missing row ends the call quietly.
        /// </summary>
        private void AddItemToTable(string propertyName, VGBaseCRUDItemUI findDatawindow, List<VGBaseCRUDItemUI> crudItemsUI, Security.PowerBuilder.DBComponentMapping.VGPBPSDBItemToPBCRUD datawindow, string tableName)
        {
            string shortPropertyName = GetShortPropertyName(propertyName);
            if (datawindow.CRUDItem.Contains(shortPropertyName))
            {
                if (findDatawindow == null)
                    findDatawindow = crudItemsUI.Find(x => x.Name == datawindow.ComponentName);

                if (findDatawindow == null)
                    return;

                findDatawindow.AddItem(propertyName, tableName);
            }
        }

        /// <summary>
        /// Returns true only when the table has at least one mapped data window and each of them is
        /// present in crudItemsUI with the flag for the given letter; an empty mapping or any
        /// missing row gives false. A letter outside CRUDX matches no case, so it gives true
        /// whenever all mapped rows exist.
        /// </summary>
        private bool CheckIfAllDataWindowsForTableContainsProperty(string propertyName, Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping.VGPBPSDBItemToComponentsMapping table, List<VGBaseCRUDItemUI> crudItemsUI)
        {
            if (table.CRUDItems.Count == 0)
                return false;

            foreach (var datawindow in table.CRUDItems)
            {
                var newItem = crudItemsUI.Find(x => x.Name == datawindow.ComponentName);

                //where is the component in the list?
                if (newItem == null)
                    return false;

                switch(propertyName)
                {
                    case "C":
                        if (!newItem.CanCreate)
                            return false;
                        break;
                    case "R":
                        if (!newItem.CanRead)
                            return false;
                        break;
                    case "U":
                        if (!newItem.CanUpdate)
                            return false;
                        break;
                    case "D":
                        if (!newItem.CanDelete)
                            return false;
                        break;
                    case "X":
                        if (!newItem.CanExecute)
                            return false;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Only data window rows are written into the CRUD matrix; table rows are not stored here
        /// and are rebuilt from the mappings on the next load. Shows the dialog and returns false
        /// if any step throws.
        /// </summary>
        internal bool SavePowerServerSecurityForPermission()
        {
            using (new WaitCursor())
            {
                try
                {
                    foreach (var vgCRUDItem in _powerServerSecurityUI.CrudItemsUI.FindAll(x => x.ItemType == VGPowerServerCRUDItemType.DataWindow))
                    {
                        VGPowerServerComponentCRUD CRUDMatrixItem = new VGPowerServerComponentCRUD(vgCRUDItem.Name);
                        CRUDMatrixItem.CanCreate = vgCRUDItem.CanCreate;
                        CRUDMatrixItem.CanDelete = vgCRUDItem.CanDelete;
                        CRUDMatrixItem.CanUpdate = vgCRUDItem.CanUpdate;
                        CRUDMatrixItem.CanRead = vgCRUDItem.CanRead;
                        CRUDMatrixItem.CanExecute = vgCRUDItem.CanExecute;
                        CRUDMatrixItem.ComponentName = vgCRUDItem.Name;
                        CRUDMatrixItem.Description = vgCRUDItem.Description;
                        // Each row is handed to SetComponentCRUD in turn before the extension
                        // itself is put back on the permission.
                        _powerServerSecurityUI.PowerServerSecurity.SetComponentCRUD(CRUDMatrixItem);
                    }

                    // The extension is set on the permission before the permission is persisted,
                    // so the update carries the new matrix.
                    this.Permission.objVGPermission.SetExtension(_powerServerSecurityUI.PowerServerSecurity);
                    Repository.Runtime.Permissions.UpdatePermission(this.Permission.objVGPermission);
                    return true;
                }
                catch (Exception ex)
                {
                    UnhandledExceptionForm uef = new UnhandledExceptionForm(ex, true);
                    uef.MessageText = ex.Message;
                    uef.ShowDialog();
                    return false;
                }
            }
        }

        /// <summary>
        /// Maps a full flag property name to its one-letter code, e.g. CanDelete gives D; any other
        /// input gives an empty string.
        /// </summary>
        internal static string GetShortPropertyName(string propertyName)
        {
            string name = string.Empty;
            switch (propertyName)
            {
                case "CanCreate":
                    name = "C";
                    break;
                case "CanDelete":
                    name = "D";
                    break;
                case "CanUpdate":
                    name = "U";
                    break;
                case "CanRead":
                    name = "R";
                    break;
                case "CanExecute":
                    name = "X";
                    break;
            }
            return name;
        }
        /// <summary>
        /// Inverse of GetShortPropertyName, e.g. X gives CanExecute; any unknown letter gives an
        /// empty string.
        /// </summary>
        internal static string GetPropertyNameFromShortChar(string ch)
        {
            string name = string.Empty;
            switch (ch)
            {
                case "C":
                    name = "CanCreate";
                    break;
                case "D":
                    name = "CanDelete";
                    break;
                case "U":
                    name = "CanUpdate";
                    break;
                case "R":
                    name = "CanRead";
                    break;
                case "X":
                    name = "CanExecute";
                    break;
            }
            return name;
        }
    }
}
