/*
 * Converts a protobuf translation status into a domain document status built through
 * DocumentStatuses. The status is a oneof with successful, unfinished and failed branches.
 * Unfinished statuses become Translating, with an optional remaining time, or Waiting. Failures
 * pass their error code through DocumentErrorKindMapper and keep both the plain and the localized
 * error message.
 */
using System;
using Domain.DocumentTranslation;
using DocumentTranslationStatus = Domain.DocumentTranslation.DocumentStatus;

namespace RPC.Document
{
    internal sealed class DocumentStatusMapper : Mapper<DeepL.PB.DocumentTranslation.TranslationStatus, DocumentTranslationStatus>
    {
        private readonly JobStatusMapper jobStatusMapper = new JobStatusMapper();
        private readonly DocumentErrorKindMapper errorKindMapper = new DocumentErrorKindMapper();

        public override DocumentTranslationStatus Map(DeepL.PB.DocumentTranslation.TranslationStatus value)
        {
            switch (value.StatusCase)
            {
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.SuccessfulTranslationStatus:
                    return DocumentStatuses.Done();
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.UnfinishedTranslationStatus:
                    var unfinished = value.UnfinishedTranslationStatus;
                    // A zero or negative estimate counts as unknown and becomes null. For example,
                    // 12 gives a 12-second TimeSpan and 0 gives null.
                    var estimatedDuration = unfinished.EstimatedRemainingDurationSeconds <= 0
                        ? default(TimeSpan?)
                        : TimeSpan.FromSeconds(unfinished.EstimatedRemainingDurationSeconds);

                    switch (unfinished.StatusCode)
                    {
                        case DeepL.PB.DocumentTranslation.UnfinishedTranslationStatusCode.Translating:
                            return DocumentStatuses.Translating(estimatedDuration);
                        // Every unfinished code other than Translating is reported as Waiting,
                        // which drops the estimate.
                        default:
                            return DocumentStatuses.Waiting();
                    }
                case DeepL.PB.DocumentTranslation.TranslationStatus.StatusOneofCase.FailedTranslationStatus:
                    var failure = value.FailedTranslationStatus;
                    var errorKind = errorKindMapper.Map(failure.ErrorCode);

                    return DocumentStatuses.Failed(failure.ErrorMessage, errorKind, failure.LocalizedErrorMessage);
                // An unset oneof (StatusCase None) or any other case is reported as Waiting
                // instead of failing.
                default:
                    return DocumentStatuses.Waiting();
            }
        }
    }
}
