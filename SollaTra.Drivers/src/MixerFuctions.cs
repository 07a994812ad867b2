/*
 * Declares the mixer callback types: GetMixerJobState returns a bool, and UpdateMixerInfo takes a
 * job ID, a mixer index and a count of times.
 */
using System.Windows.Forms;
using System.IO.Ports;

using SollaTra.Systems.Function;
using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    public delegate bool GetMixerJobState();
    public delegate void UpdateMixerInfo(int jobID, int mixerIndex, int times);
}
