/*
 * One grid row pairing a template parameter with the text that should replace it. It reports a
 * warning to DevExpress validation while the replacement text is empty or whitespace.
 */
using DevExpress.XtraEditors.DXErrorProvider;


namespace Renlezo.ProjectCreator.WinForms {
    public class TemplateOptionAndValue : IDXDataErrorInfo {
        public string ParameterName { get; set; }
        public string TextToSearchFor { get; set; }
        public string TextToReplaceWith { get; set; }

        public void GetPropertyError(string propertyName, ErrorInfo info) {
            // Every other property, and a filled-in replacement, clears the error text and type.
            if (propertyName == nameof(this.TextToReplaceWith) && string.IsNullOrWhiteSpace(this.TextToReplaceWith)) {
                info.ErrorText = "Please provide a value to put in your project";
                info.ErrorType = ErrorType.Warning;
            }
            else {
                info.ErrorText = "";
                info.ErrorType = ErrorType.None;
            }

        }

        /// <summary>
        /// Row-level check; it sets info only when the replacement is blank and leaves it untouched
        /// otherwise.
        /// </summary>
        public void GetError(ErrorInfo info) {
            if (string.IsNullOrWhiteSpace(this.TextToReplaceWith)) {
                info.ErrorText = "Please provide a value to replace text with";
                info.ErrorType = ErrorType.Warning;
            }
        }
    }
}
