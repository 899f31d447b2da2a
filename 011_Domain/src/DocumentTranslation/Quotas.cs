/*
 * Immutable holders for a billing period and for document and character quotas. Each Quota pairs a
 * Limit with a Count, both long. None of these classes checks that Count stays within Limit or
 * that Start comes before End.
 */
using System;

namespace Domain.DocumentTranslation
{
    /// <summary>
    /// The user's quotas in the current billing period; a quota the server does not send is null.
    /// </summary>
    public class Quotas
    {
        public Quotas(TimeInterval billingPeriod, Quota documentQuota, Quota characterQuota)
        {
            BillingPeriod = billingPeriod;
            DocumentQuota = documentQuota;
            CharacterQuota = characterQuota;
        }

        public TimeInterval BillingPeriod { get; }
        public Quota DocumentQuota { get; }
        public Quota CharacterQuota { get; }
    }

    public class Quota
    {
        public Quota(long limit, long count)
        {
            Limit = limit;
            Count = count;
        }

        public long Limit { get; }
        public long Count { get; }
    }

    /// <summary>
    /// A span between two offsets; keeping DateTimeOffset preserves each offset's time zone.
    /// </summary>
    public class TimeInterval
    {
        public TimeInterval(DateTimeOffset start, DateTimeOffset end)
        {
            Start = start;
            End = end;
        }

        public DateTimeOffset Start { get; }
        public DateTimeOffset End { get; }
    }
}
