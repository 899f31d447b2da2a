/*
 * Converts domain statistics into protobuf WindowsStatistic messages for the analytics service.
 * Each call uses a fresh Builder struct. The builder first fills the shared part of Item: the
 * instance id from the user id, plus client infos. It then dispatches on the statistic's runtime
 * type to a Build overload that sets the event id and any event-specific data. The base Statistic
 * overload sets Item to null, so a subtype without its own overload maps to null, and
 * StatisticSender drops it. The enum helpers throw for values they do not handle, and that
 * exception leaves Map.
 */
using System;
using DeepL.Pb.Analytics.Windows;
using Domain.Common;
using Domain.Statistics;
using Library.Extensions;
using RPC.Document;
using Size = DeepL.Pb.Analytics.Windows.Size;

namespace RPC.Statistics
{
    internal sealed class StatisticMapper : Mapper<Statistic, WindowsStatistic>
    {
        public override WindowsStatistic Map(Statistic value)
        {
            // A new Builder per call means each mapping writes to its own Item and never reuses
            // one left by an earlier statistic.
            var builder = new Builder();
            return builder.Map(value);
        }

        private struct Builder
        {
            public WindowsStatistic Item;

            public WindowsStatistic Map(Statistic statistic)
            {
                CreatePrototype(statistic);

                // The dynamic cast moves overload resolution to run time on the actual statistic
                // type, so the most specific Build overload is picked. For example, an
                // OpenedStatistic goes to Build(OpenedStatistic). A new statistic subtype needs
                // its own overload here, or it falls to Build(Statistic) and is not sent.
                Build((dynamic) statistic);

                return Item;
            }

            /// <summary>
            /// Maps how the window was opened to the protobuf source enum: Hotkey to Shortcut,
            /// Notification to Notification, Manual to AppIcon. Any other value throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            private OpenedEventFrom MapMode(OpenMode mode)
            {
                switch (mode)
                {
                    case OpenMode.Hotkey:
                        return OpenedEventFrom.Shortcut;
                    case OpenMode.Notification:
                        return OpenedEventFrom.Notification;
                    case OpenMode.Manual:
                        return OpenedEventFrom.AppIcon;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(mode));
                }
            }

            /// <summary>
            /// Maps each document translation kind one to one to an event id. A kind not listed
            /// throws instead of producing an event, so new kinds must be added here.
            /// </summary>
            private EventID MapDocTransKind(DocumentTranslationStatisticKind kind)
            {
                switch (kind)
                {
                    case DocumentTranslationStatisticKind.TranslatorFileDropped:
                        return EventID.DocumentTranslationTranslatorFileDropped;
                    case DocumentTranslationStatisticKind.ProBannerClicked:
                        return EventID.DocumentTranslationProBannerClicked;
                    case DocumentTranslationStatisticKind.OpenClicked:
                        return EventID.DocumentTranslationOpenClicked;
                    case DocumentTranslationStatisticKind.RetryClicked:
                        return EventID.DocumentTranslationRetryClicked;
                    case DocumentTranslationStatisticKind.CancelClicked:
                        return EventID.DocumentTranslationCancelClicked;
                    case DocumentTranslationStatisticKind.DeleteClicked:
                        return EventID.DocumentTranslationDeleteClicked;
                    case DocumentTranslationStatisticKind.UpgradeBannerClicked:
                        return EventID.DocumentTranslationUpgradeBannerClicked;
                    case DocumentTranslationStatisticKind.LanguageSelectionCancelClicked:
                        return EventID.DocumentTranslationLanguageSelectionCancelClicked;
                    case DocumentTranslationStatisticKind.LanguageSelectionLanguageClicked:
                        return EventID.DocumentTranslationLanguageSelectionLanguageClicked;
                    case DocumentTranslationStatisticKind.TranslationSuccessful:
                        return EventID.DocumentTranslationTranslationSuccessful;
                    case DocumentTranslationStatisticKind.TranslationFailed:
                        return EventID.DocumentTranslationTranslationFailed;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(kind));
                }
            }

            /// <summary>
            /// The local Map casts the domain width and height to uint for the protobuf Size. It is
            /// applied once to the screen size and once to the window size.
            /// </summary>
            private static ResolutionInfos MapSizeInformations(ResolutionInformation resolutionInformation)
            {
                Size Map(Domain.Common.Size size)
                {
                    return new Size {Width = (uint) size.Width, Height = (uint) size.Height};
                }

                return new ResolutionInfos
                {
                    ScreenSize = Map(resolutionInformation.ScreenInfo),
                    WindowSize = Map(resolutionInformation.WindowInfo),
                };
            }

            /// <summary>
            /// Every message starts from this prototype before Build adds the event. The user id,
            /// formatted with the "d" format string, becomes the instance id.
            /// </summary>
            private void CreatePrototype(Statistic statistic) => Item = new WindowsStatistic
            {
                InstanceId = statistic.UserId.ToString("d"),
                ClientInfos = AddInfos(statistic)
            };

            /// <summary>
            /// Each optional part of the client information is copied only when it is non-null. A
            /// missing interface language, version info or resolution leaves the matching protobuf
            /// field unset. The language contributes its Name, and the app version is sent as its
            /// ToString text.
            /// </summary>
            private static ClientInfos AddInfos(Statistic statistic)
            {
                var infos = new ClientInfos();
                var info = statistic.ClientInformation;

                if (info.InterfaceLanguage != null)
                    infos.InterfaceLanguage = info.InterfaceLanguage.Name;

                var versionInfo = info.VersionInformation;
                if (versionInfo != null)
                {
                    infos.AppVersion = versionInfo.AppVersion.ToString();
                    infos.OsVersion = versionInfo.OSVersion;
                }

                var resolutionInformation = info.ResolutionInformation;
                if (resolutionInformation != null)
                    infos.ResolutionInfos = MapSizeInformations(resolutionInformation);

                return infos;
            }

            /// <summary>
            /// Fallback for statistic types without their own overload. Clearing Item makes Map
            /// return null, which the sender treats as nothing to send.
            /// </summary>
            private void Build(Statistic x) => Item = null;

            private void Build(AppQuitStatistic x) => Item.EventId = EventID.Quit;

            private void Build(AppStartedStatistic x) => Item.EventId = EventID.Start;

            /// <summary>
            /// A closed statistic is reported as the ClosedFast event, with the statistic's process
            /// in ClosedFastData.
            /// </summary>
            private void Build(ClosedStatistic statistic)
            {
                Item.EventId = EventID.ClosedFast;
                Item.ClosedFastData = new ClosedData
                {
                    Process = statistic.Process
                };
            }

            private void Build(CopyStatistic x) => Item.EventId = EventID.Copy;

            private void Build(InsertStatistic x) => Item.EventId = EventID.Insert;

            private void Build(InstalledStatistic x) => Item.EventId = EventID.Install;

            private void Build(LoggedInStatistic x) => Item.EventId = EventID.Login;

            private void Build(OpenedStatistic statistic)
            {
                Item.EventId = EventID.Opened;
                var data = new OpenedData {From = MapMode(statistic.Mode)};
                // Process is set inside a callback passed to Apply rather than assigned directly,
                // so Apply decides whether OpenedData.Process is filled.
                statistic.Process.Apply(process => data.Process = process);

                // A zero or negative shortcut time is left out. Positive times are sent as whole
                // milliseconds: 250.6 ms becomes 251, and 2.5 ms becomes 2 because Convert.ToInt32
                // rounds halves to even. Durations above int.MaxValue milliseconds, about 24.8
                // days, throw OverflowException.
                if (statistic.ShortcutTime > TimeSpan.Zero)
                {
                    data.ShortcutTime = Convert.ToInt32(statistic.ShortcutTime.TotalMilliseconds);
                }

                Item.OpenedData = data;
            }

            private void Build(PausedStatistic x) => Item.EventId = EventID.Paused;

            private void Build(UninstalledStatistic x) => Item.EventId = EventID.Uninstall;

            private void Build(DocumentTranslationStatistic statistic)
            {
                // Only file type and target language are copied, each through ApplyNonEmpty. A
                // field stays at its protobuf default whenever that helper does not run the
                // setter.
                DocumentTranslationData MapData(DocumentTranslationStatisticData data)
                {
                    var result = new DocumentTranslationData();
                    data.FileType.ApplyNonEmpty(x => result.FileType = x);
                    data.TargetLanguage.ApplyNonEmpty(x => result.TargetLanguage = x);

                    return result;
                }

                // The kind is mapped before the data, so an unhandled kind throws before any
                // document data is attached.
                Item.EventId = MapDocTransKind(statistic.Kind);
                Item.DocumentTranslationData = MapData(statistic.Data);
            }
        }
    }
}
