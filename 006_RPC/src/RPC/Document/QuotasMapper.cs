/*
 * Turns the quota response into domain quotas: the billing period becomes a time interval of
 * DateTimeOffset values, and the document and character quotas each become a limit and count pair.
 */
using RPC.Contracts;
using System.ComponentModel;

namespace RPC.Document
{
    [ImmutableObject(true)]
    internal sealed class QuotasMapper : Mapper<DeepL.PB.DocumentTranslation.GetQuotaInfoResponse, Domain.DocumentTranslation.Quotas>
    {
        public override Domain.DocumentTranslation.Quotas Map(DeepL.PB.DocumentTranslation.GetQuotaInfoResponse value)
        {
            Domain.DocumentTranslation.Quota mapQuota(long limit, long count)
            {
                return new Domain.DocumentTranslation.Quota(limit, count);
            }

            // Protobuf leaves unset sub-messages null, so a missing document or character quota
            // becomes a null Quota rather than one with zero values.
            var documentQuota = value.DocumentQuota;
            var characterQuota = value.CharacterQuota;

            return new Domain.DocumentTranslation.Quotas(
                new Domain.DocumentTranslation.TimeInterval(value.BillingPeriodStart.ToDateTimeOffset(), value.BillingPeriodEnd.ToDateTimeOffset()),
                documentQuota == null ? null : mapQuota(documentQuota.AccountDocumentLimit, documentQuota.AccountDocumentCount),
                characterQuota == null ? null : mapQuota(characterQuota.CharacterLimit, characterQuota.CharacterCount));
        }
    }
}
