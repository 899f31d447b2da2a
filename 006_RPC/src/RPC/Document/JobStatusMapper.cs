/*
 * Converts the protobuf translation status, a oneof of unfinished, successful and failed cases,
 * into the domain status Queued, Translating, Done or Error.
 */
using RPC.Contracts;

namespace RPC.Document
{
    internal sealed class JobStatusMapper : Mapper<DeepL.PB.DocumentTranslation.TranslationStatus, Domain.DocumentTranslation.Status>
    {
        public override Domain.DocumentTranslation.Status Map(DeepL.PB.DocumentTranslation.TranslationStatus value)
        {
            // Queued is also the result when no case is set or when an unfinished code is neither
            // Queued nor Translating, so unknown states read as still waiting rather than as
            // errors.
            var docStatus = Domain.DocumentTranslation.Status.Queued;
            switch (value.StatusCase)
            {
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.UnfinishedTranslationStatus:
                    switch (value.UnfinishedTranslationStatus.StatusCode)
                    {
                        case DeepL.PB.DocumentTranslation.UnfinishedTranslationStatusCode.Queued:
                            docStatus = Domain.DocumentTranslation.Status.Queued;
                            break;
                        case DeepL.PB.DocumentTranslation.UnfinishedTranslationStatusCode.Translating:
                            docStatus = Domain.DocumentTranslation.Status.Translating;
                            break;
                        default:
                            docStatus = Domain.DocumentTranslation.Status.Queued;
                            break;
                    }
                    break;
                // Only the case is checked; the contents of the successful and failed messages are
                // not used.
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.SuccessfulTranslationStatus:
                    docStatus = Domain.DocumentTranslation.Status.Done;
                    break;
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.FailedTranslationStatus:
                    docStatus = Domain.DocumentTranslation.Status.Error;
                    break;
            }
            return docStatus;
        }
    }
}
