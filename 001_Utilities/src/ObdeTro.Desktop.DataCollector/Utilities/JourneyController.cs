namespace ObdeTro.Monitor.Utilities
{
    /// <summary>
    /// Controle da jornada do funcionário; o BaseDataControl só guarda a referência.
    /// </summary>
    public class JourneyController
    {
    }
}
