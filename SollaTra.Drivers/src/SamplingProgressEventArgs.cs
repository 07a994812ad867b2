/*
 * Event data for one sampling progress report on a channel. It holds a sample id, the requested
 * amount and its unit, the dispense units used, the dispensed amount, a FeedbackType value and an
 * integer progress. Every value is set once in the constructor and exposed read-only, so each
 * report needs a new instance.
 */
using System;

namespace SollaTra.Drivers
{
    public class SamplingProgressEventArgs : EventArgs
    {
        string channelId;
        int sampleId;
        AmountUnit amountUnit;
        /// <summary>
        /// Stored as a float, unlike DispensedAmount, which is a double; both use the same
        /// AmountUnit.
        /// </summary>
        float requestedAmount;
        /// <summary>
        /// An integer count kept alongside the amounts; it is not derived from them here, and no
        /// conversion between the two is done.
        /// </summary>
        int dispenseUnits;
        double dispensedAmount;
        FeedbackType feedbackType;
        int progress;
        public SamplingProgressEventArgs(string ChannelId, int SampleId, AmountUnit AmountUnit, float RequestedAmount, int DispenseUnits, double DispensedAmount, FeedbackType FeedbackType, int Progress)
        {
            channelId = ChannelId;
            sampleId = SampleId;
            amountUnit = AmountUnit;
            requestedAmount = RequestedAmount;
            dispenseUnits = DispenseUnits;
            dispensedAmount = DispensedAmount;
            feedbackType = FeedbackType;
            progress = Progress;
        }
        public string ChannelId
        {
            get { return channelId; }
        }
        public int SampleId
        {
            get { return sampleId; }
        }
        public AmountUnit AmountUnit
        {
            get { return amountUnit; }
        }
        public float RequestedAmount
        {
            get { return requestedAmount; }
        }
        public int DispenseUnits
        {
            get { return dispenseUnits; }
        }
        public double DispensedAmount
        {
            get { return dispensedAmount; }
        }
        public FeedbackType FeedbackType
        {
            get { return feedbackType; }
        }
        public int Progress
        {
            get { return progress; }
        }
    }
}
