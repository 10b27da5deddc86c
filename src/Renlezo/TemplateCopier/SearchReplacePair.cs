/*
 * One text substitution that TemplateCopier applies to copied paths: each TextToSearchFor becomes
 * TextToReplaceWith.
 */
namespace Renlezo.TemplateCopier
{
    public class SearchReplacePair
    {
        public SearchReplacePair(string textToSearchFor, string textToReplaceWith)
        {
            TextToSearchFor = textToSearchFor;
            TextToReplaceWith = textToReplaceWith;
        }

        public string TextToSearchFor { get; }
        public string TextToReplaceWith { get; }
    }
}
