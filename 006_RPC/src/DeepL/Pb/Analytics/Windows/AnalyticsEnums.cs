/*
 * Declares the C# enums that mirror protobuf enum definitions for desktop analytics: event IDs,
 * where an open came from, and a response status. Each [OriginalName] attribute keeps the proto
 * value name, which Google.Protobuf uses when it formats or parses these values as JSON text,
 * while the integer is what goes on the wire in binary form. Every enum starts with an Unspecified
 * member at zero, the value proto3 requires first and the one an unset field reads back as.
 */
using Google.Protobuf.Reflection;

namespace DeepL.Pb.Analytics.Windows
{
    /// <summary>
    /// Event numbers run without gaps from 20001 to 20024. The integer is what gets serialized, so
    /// renumbering a member would change what is sent, and a new event fits at the end with the
    /// next free number.
    /// </summary>
    internal enum EventID
    {
        [OriginalName("EVENT_ID_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("EVENT_ID_INSTALL")]
        Install = 20001,
        [OriginalName("EVENT_ID_LOGIN")]
        Login = 20002,
        [OriginalName("EVENT_ID_START")]
        Start = 20003,
        [OriginalName("EVENT_ID_OPENED")]
        Opened = 20004,
        [OriginalName("EVENT_ID_CLOSED_FAST")]
        ClosedFast = 20005,
        [OriginalName("EVENT_ID_INSERT")]
        Insert = 20006,
        [OriginalName("EVENT_ID_COPY")]
        Copy = 20007,
        [OriginalName("EVENT_ID_PAUSED")]
        Paused = 20008,
        [OriginalName("EVENT_ID_POPUP_SETTING_PRO_CLICK")]
        PopupSettingProClick = 20009,
        [OriginalName("EVENT_ID_SHORTCUT_PRO_CTA")]
        ShortcutProCta = 20010,
        [OriginalName("EVENT_ID_QUIT")]
        Quit = 20011,
        [OriginalName("EVENT_ID_UNINSTALL")]
        Uninstall = 20012,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_PRO_BANNER_CLICKED")]
        DocumentTranslationProBannerClicked = 20013,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_DRAG_AND_DROP_AREA_FILE_DROPPED")]
        DocumentTranslationDragAndDropAreaFileDropped = 20014,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_OPEN_CLICKED")]
        DocumentTranslationOpenClicked = 20015,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_RETRY_CLICKED")]
        DocumentTranslationRetryClicked = 20016,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_CANCEL_CLICKED")]
        DocumentTranslationCancelClicked = 20017,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_DELETE_CLICKED")]
        DocumentTranslationDeleteClicked = 20018,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_UPGRADE_BANNER_CLICKED")]
        DocumentTranslationUpgradeBannerClicked = 20019,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_LANGUAGE_SELECTION_CANCEL_CLICKED")]
        DocumentTranslationLanguageSelectionCancelClicked = 20020,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_LANGUAGE_SELECTION_LANGUAGE_CLICKED")]
        DocumentTranslationLanguageSelectionLanguageClicked = 20021,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_TRANSLATION_SUCCESSFUL")]
        DocumentTranslationTranslationSuccessful = 20022,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_TRANSLATION_FAILED")]
        DocumentTranslationTranslationFailed = 20023,
        [OriginalName("EVENT_ID_DOCUMENT_TRANSLATION_TRANSLATOR_FILE_DROPPED")]
        DocumentTranslationTranslatorFileDropped = 20024,
    }

    /// <summary>
    /// Records which entry point an open came from: shortcut, notification or app icon, with zero
    /// for unset.
    /// </summary>
    internal enum OpenedEventFrom
    {
        [OriginalName("OPENED_EVENT_FROM_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("OPENED_EVENT_FROM_SHORTCUT")]
        Shortcut = 1,
        [OriginalName("OPENED_EVENT_FROM_NOTIFICATION")]
        Notification = 2,
        [OriginalName("OPENED_EVENT_FROM_APP_ICON")]
        AppIcon = 3,
    }

    /// <summary>
    /// Success has two values, Ok (1) and OkWithWarnings (4), so a test against Ok alone misses the
    /// warning case.
    /// </summary>
    internal enum ResponseCode
    {
        [OriginalName("RESPONSE_CODE_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("RESPONSE_CODE_OK")]
        Ok = 1,
        [OriginalName("RESPONSE_CODE_ERROR")]
        Error = 2,
        [OriginalName("RESPONSE_CODE_INVALID_MESSAGE")]
        InvalidMessage = 3,
        [OriginalName("RESPONSE_CODE_OK_WITH_WARNINGS")]
        OkWithWarnings = 4,
    }
}
