/*
 * Exposes the general journal ribbon controls and applies key=value strings to them. UpdateData
 * reacts only to HideShowList, switching the list button's label and icon through
 * UpdateHideShowListBtnLabel, then forwards the string to the base class. UpdatePreference sets
 * visibility of the list and export buttons, applies the same label switch, and runs a
 * simple-start layout that collapses nine controls. It does not forward the string to the base
 * class. Values are Int16 numbers, and any nonzero value counts as true.
 */
using System;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMGENJRNL : QBFormNavBarVMBase
    {
        public QBFormNavBarVMGENJRNL(BaseRibbonControl val) : base(val) { }

        #region Properties

        /// <summary>
        /// Each getter looks its control up by resource key on every read, so the casts in the
        /// methods below see whatever the ribbon control holds at that moment.
        /// </summary>
        public ControlData Reverse
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyReverseButton); }
        }

        public ControlData HideShowList
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyHideShowListButton); }
        }

        public ControlData ExportGJE
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyExportGJEMenuItem); }
        }

        public ControlData AdJurnEntries
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAdJurnEntriesButton); }
        }

        public ControlData Enteredentires
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyEntriesEnteredMenuItem); }
        }

        public ControlData Today
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyTodayMenuItem); }
        }

        public ControlData LastMonth
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyLastMonthMenuItem); }
        }

        public ControlData LastFiscalQuarter
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyLastFiscalQuarterMenuItem); }
        }

        public ControlData FiscalYearToDate
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyFiscalYeartoDateMenuItem); }
        }

        public ControlData AllEntries
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyAllEntriesMenuItem); }
        }

        public ControlData IPDJournalEntries
        {
            get { return _ribbonControl.getControlDataObj(StringResources.KeyIPDJournalEntriesButton); }
        }

        #endregion
        #region INPUT_PROPERTIES
        /// <summary>
        /// Update data [used at runtime]
        /// </summary>
        /// <param name="propertyStr"></param>
        public override void UpdateData(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new char[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new char[] { '=' });
                // Empty segments and segments without exactly one '=' are skipped. A value that is
                // not a whole Int16 makes Int16.Parse throw, and the base update is then skipped.
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    found = System.Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    // HideShowList=1 gives the button the hide-list label and icon, and
                    // HideShowList=0 gives it the show-list ones. Every other key is left to the
                    // base class.
                    if (item == "HideShowList")
                    {
                        UpdateHideShowListBtnLabel(found);
                    }
                }
            }

            // do the base data array, which will set the key values
            base.UpdateData(propertyStr);
        }
        #endregion

        public override void UpdatePreference(string propertyStr)
        {
            string[] strSplited = propertyStr.Split(new[] { ';' });
            bool found = false;
            foreach (string s in strSplited)
            {
                string[] itemPair = s.Split(new[] { '=' });
                if (s.Length > 0 && itemPair.Length == 2)
                {
                    found = Int16.Parse(itemPair[1]) != 0;

                    string item = itemPair[0];
                    switch (item)
                    {
                        // HideShowListPref sets only visibility, apart from the HideShowList key
                        // that sets the label and icon. For example,
                        // "HideShowListPref=1;HideShowList=0" shows the button with the show-list
                        // wording.
                        case "HideShowListPref":
                            if (HideShowList is ButtonData hideShowBtn)
                            {
                                if (!found)
                                {
                                    hideShowBtn.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    // there will be another preference call that updates the label
                                    hideShowBtn.Visibility = Visibility.Visible;
                                }
                            }

                            break;
                        case "HideShowList":
                            UpdateHideShowListBtnLabel(found);
                            break;
                        case "ShowExportGJE":
                            // Nonzero shows the export button and zero collapses it; any other
                            // control type is left unchanged.
                            if (ExportGJE is ButtonData buttonData)
                            {
                                found = Int16.Parse(itemPair[1]) != 0;
                                if (found)
                                    buttonData.Visibility = Visibility.Visible;
                                else
                                    buttonData.Visibility = Visibility.Collapsed;
                            }

                            break;
                        case "simplestart":
                            // A nonzero simplestart collapses nine controls. Delete is cast to
                            // MenuItemData and the rest to ButtonData, and any control that is
                            // missing or of another type is skipped. Zero changes nothing.
                            if (found)
                            {
                                var reportsCtrl = Reports as ButtonData;
                                var newCtrl = New as ButtonData;
                                var findCtrl = Find as ButtonData;
                                var deleteCtrl = Delete as MenuItemData;
                                var duplicateCtrl = Duplicate as ButtonData;
                                var reverseCtrl = Reverse as ButtonData;
                                var memorizeCtrl = Memorize as ButtonData;
                                var hideShowListCtrl = HideShowList as ButtonData;
                                var exportGJECtrl = ExportGJE as ButtonData;

                                if (reportsCtrl != null) reportsCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (newCtrl != null) newCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (findCtrl != null) findCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (deleteCtrl != null) deleteCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (duplicateCtrl != null) duplicateCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (reverseCtrl != null) reverseCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (memorizeCtrl != null) memorizeCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (hideShowListCtrl != null) hideShowListCtrl.Visibility = System.Windows.Visibility.Collapsed;
                                if (exportGJECtrl != null) exportGJECtrl.Visibility = System.Windows.Visibility.Collapsed;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Update the button label
        /// </summary>
        /// <param name="visible"></param>
        private void UpdateHideShowListBtnLabel(bool visible)
        {
            // Looks the button up itself, so callers in UpdateData and UpdatePreference only pass
            // the flag. Nothing happens if the control is not a ButtonData.
            var hideShowBtn = HideShowList as ButtonData;

            if (hideShowBtn != null)
            {
                if (visible)
                {
                    hideShowBtn.Label = StringResources.LabelHideShowListButton;
                    // The icon is a relative WPF pack URI into this assembly's Resources/Images
                    // folder. It is replaced together with the label so the wording and the image
                    // match.
                    hideShowBtn.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_hidelist_20.ico",
                        UriKind.Relative);
                }
                else
                {
                    hideShowBtn.Label = StringResources.LabelShowListButton;
                    hideShowBtn.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_showlist_20.ico",
                        UriKind.Relative);
                }
            }
        }
    }
}
