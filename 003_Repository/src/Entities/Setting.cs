/*
 * Holds the settings row: hint and translation flags, the main-window placement, and the user's
 * identity and preferences. A cached list of reflected properties lets SetValuesFrom copy every
 * value from another setting onto this instance, so code holding this reference sees the new
 * values.
 */
using Dapper.Contrib.Extensions;
using System.Linq;
using System.Reflection;

namespace Repository.Entities
{
    [Table(Tables.Settings)]
    public class Setting : EntityBase
    {
        /// <summary>
        /// Built once per type. It includes Id, because GetProperties without DeclaredOnly also
        /// returns inherited public properties, so SetValuesFrom overwrites Id as well.
        /// </summary>
        private static readonly PropertyInfo[] properties = typeof(Setting)
            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(prop => prop.CanRead && prop.CanWrite)
            .ToArray();

        #region Public members

        public int HintDisplayTime { get; set; }
        public bool IsDirectTranslationActive { get; set; }
        public bool IsHintVisible { get; set; }
        public bool IsPrivacyOn { get; set; }

        #region Main window

        public bool IsMainWindowMaximized { get; set; }
        /// <summary>
        /// Null means no stored position; the schema leaves these four columns nullable.
        /// </summary>
        public double? MainWindowLeft { get; set; }
        public double? MainWindowTop { get; set; }
        public double? MainWindowHeight { get; set; }
        public double? MainWindowWidth { get; set; }

        #endregion

        public string PreferredTargetLanguage { get; set; }
        public string UserEMail { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserToken { get; set; }
        public string UserPreferences { get; set; }

        #endregion

        #region Public methods

        public Setting Clone() => (Setting) MemberwiseClone();

        /// <summary>
        /// otherSetting must not be null, because reading an instance property from a null target
        /// throws.
        /// </summary>
        public void SetValuesFrom(Setting otherSetting)
        {
            foreach (var property in properties)
            {
                var value = property.GetValue(otherSetting);
                property.SetValue(this, value);
            }
        }

        #endregion
    }
}
