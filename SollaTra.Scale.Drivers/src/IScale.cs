/*
 * Operations every scale driver provides: weigh, zero, tare, open and close.
 */
namespace SollaTra.Scale.Drivers
{
    public interface IScale
    {

        double GetWeight();

        bool ClearZero();

        double ThrowTare();

        bool OpenScale();

        bool CloseScale();
    }

}
