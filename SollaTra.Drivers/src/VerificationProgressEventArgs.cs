/*
 * Event data for one verification progress report on a channel. It holds the requested amount with
 * its unit, the minimum and maximum bounds, the dispensed amount, the dispense units and an
 * integer progress. All values are fixed in the constructor, and the properties only return them.
 */
using System;

namespace SollaTra.Drivers
{

    public class VerificationProgressEventArgs : EventArgs
    {
        string channelId;
        AmountUnit amountUnit;
        double requestedAmount; 
        /// <summary>
        /// The minimum and maximum are passed through unchecked; nothing here compares
        /// DispensedAmount against them or checks that the minimum is below the maximum.
        /// </summary>
        double minimumAmount;
        double maximumAmount;
        double dispensedAmount;
        int dispenseUnits;
        int progress;
        public VerificationProgressEventArgs(string ChannelId, AmountUnit AmountUnit, double RequestedAmount,
                double MinimumAmount, double MaximumAmount,
                double DispensedAmount, int DispenseUnits,
                int Progress)
        {
            channelId = ChannelId;
            amountUnit = AmountUnit;
            requestedAmount = RequestedAmount;
            minimumAmount = MinimumAmount;
            maximumAmount = MaximumAmount;
            dispensedAmount = DispensedAmount;
            dispensedAmount = DispensedAmount;
            dispenseUnits = DispenseUnits;
            progress = Progress;
        }
        public string ChannelId
        {
            get { return channelId; }
        }
        public AmountUnit AmountUnit
        {
            get { return amountUnit; }
        }
        public double RequestedAmount
        {
            get { return requestedAmount; }
        }
        public double MinimumAmount
        {
            get { return minimumAmount; }
        }
        public double MaximumAmount
        {
            get { return maximumAmount; }
        }
        public double DispensedAmount
        {
            get { return dispensedAmount; }
        }
        /// <summary>
        /// Stored as an int but returned as a double, so callers receive the widened value and may
        /// need to cast it back to compare with other integer counts.
        /// </summary>
        public double DispenseUnits
        {
            get { return dispenseUnits; }
        }
        public int Progress
        {
            get { return progress; }
        }
    }
}
