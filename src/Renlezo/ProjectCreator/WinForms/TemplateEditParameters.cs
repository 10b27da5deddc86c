/*
 * A user control that lists a template's parameters in a grid where the user fills in replacement
 * text. When setup editing is allowed, the user can also edit the name and search-text cells and
 * add, remove or reorder rows. On load it copies the definition's parameters into a binding list
 * that the grid shows through its binding source. The Parameters property returns a snapshot of
 * that list. AllowEditingOfParameterSetup and TemplateDefinition are read only during OnLoad, so
 * they must be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Renlezo.ProjectCreator.WinForms {
    public partial class TemplateEditParameters : UserControl {


        /// <summary>
        /// Read only in OnLoad through UpdateUIState; changing it later does not re-apply the
        /// column and toolbar settings.
        /// </summary>
        public bool AllowEditingOfParameterSetup { get; set; }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TemplateDefinition TemplateDefinition { get; set; }

        /// <summary>
        /// Valid only after OnLoad has created options; ToArray hands callers a copy, so later row
        /// edits do not change what they hold.
        /// </summary>
        public IEnumerable<TemplateOptionAndValue> Parameters {
            get {
                return options.ToArray();
            }
        }

        public TemplateEditParameters() {
            InitializeComponent();
        }


        BindingList<TemplateOptionAndValue> options;


        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            UpdateUIState();

            options = new BindingList<TemplateOptionAndValue>();
            if (this.TemplateDefinition != null) {
                foreach (var opt in this.TemplateDefinition.Parameters) {
                    // Only the name and search text are copied; the replacement text starts null,
                    // which TemplateOptionAndValue reports as a warning.
                    options.Add(new TemplateOptionAndValue() { ParameterName = opt.Name, TextToSearchFor = opt.TextToSearchFor });
                }
            }
            templateParametersRowBindingSource.DataSource = options;
        }

        void UpdateUIState() {
            colParameterName.OptionsColumn.AllowEdit = AllowEditingOfParameterSetup;
            colParameterName.OptionsColumn.ReadOnly = !AllowEditingOfParameterSetup;
            colParameterName.OptionsColumn.TabStop = AllowEditingOfParameterSetup;
            colParameterName.AppearanceCell.BackColor = AllowEditingOfParameterSetup ? System.Drawing.Color.White : System.Drawing.Color.LightGray;

            colTextToSearchFor.OptionsColumn.AllowEdit = AllowEditingOfParameterSetup;
            colTextToSearchFor.OptionsColumn.ReadOnly = !AllowEditingOfParameterSetup;
            colTextToSearchFor.OptionsColumn.TabStop = AllowEditingOfParameterSetup;
            colTextToSearchFor.AppearanceCell.BackColor = AllowEditingOfParameterSetup ? System.Drawing.Color.White : System.Drawing.Color.LightGray;

            barEditParameters.Visible = AllowEditingOfParameterSetup;
        }

        private void itemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            options.Add(new TemplateOptionAndValue());
        }

        private void itemRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var selected = gridViewTemplateParameters.GetFocusedRow() as TemplateOptionAndValue;
            if (selected != null) {
                options.Remove(selected);
            }
        }

        private void itemMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var index = gridViewTemplateParameters.GetDataSourceRowIndex(gridViewTemplateParameters.FocusedRowHandle);
            MoveIndexUp(index);
        }

        private void itemMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var index = gridViewTemplateParameters.GetDataSourceRowIndex(gridViewTemplateParameters.FocusedRowHandle);
            // Moving a row down is done by moving the next row up. For example, with row 2
            // focused, MoveIndexUp(3) swaps rows 2 and 3. On the last row the index equals Count,
            // so nothing moves.
            MoveIndexUp(index + 1);
        }

        private void MoveIndexUp(int index) {
            // Index 0 has no row above it, so it is ignored, as are negative indexes and any index
            // at or past Count.
            if (index > 0 && index < options.Count) {
                var item = options[index];
                options.RemoveAt(index);
                options.Insert(index - 1, item);
            }
        }

    }
}
