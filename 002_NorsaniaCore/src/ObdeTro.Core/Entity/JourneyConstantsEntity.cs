/*
 * Journey type codes 0 to 6; JOURNEY_NONE is 0, so a default enum value reads as JOURNEY_NONE.
 */
namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Tipos de jornada (JourneyEntity.JourneyTypeID).
    /// </summary>
    public enum JourneyConstantsEntity
    {
        JOURNEY_NONE = 0,
        JOURNEY_MO_FR = 1,
        JOURNEY_MO_SAT = 2,
        JOURNEY_12x36 = 3,
        JOURNEY_SPECIFIC = 4,
        JOURNEY_6x1 = 5,
        JOURNEY_5x1 = 6
    }
}
