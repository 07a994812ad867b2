/*
 * Event data for density measurement progress on one channel: the channel id string, the measured
 * density and an integer progress, all fixed at construction and read-only. No range check is
 * applied to either number.
 */
using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for MeasuringDensityProgressEventArgs.
	/// </summary>
    public class MeasuringDensityProgressEventArgs : EventArgs
    {
        string channelid;
        double density;
        int progress;
        public MeasuringDensityProgressEventArgs(string Channelid, double Density,int Progress)
        {
            channelid = Channelid;
            density = Density;
            progress = Progress;
        }
        public string ChannelId
        {
            get { return channelid; }
        }
        public double Density
        {
            get { return density; }
        }
        public int Progress
        {
            get { return progress; }
        }
    }
}
