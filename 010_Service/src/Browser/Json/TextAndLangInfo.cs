/*
 * Maps the JSON object sent by the page callbacks; JsonProperty binds camelCase keys such as
 * sourceLang to these properties.
 */
using Newtonsoft.Json;


namespace Service.Browser.Json
{
    public class TextAndLangInfo
    {
        [JsonProperty("sourceLang")]
        public string SourceLanguage { get; set; }


        [JsonProperty("selectedSourceLang")]
        public string SelectedSourceLanguage { get; set; }


        [JsonProperty("targetLang")]
        public string TargetLanguage { get; set; }


        [JsonProperty("translatedText")]
        public string TranslatedText { get; set; }
    }
}
