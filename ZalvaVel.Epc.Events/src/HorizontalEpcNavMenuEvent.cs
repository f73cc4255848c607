/*
 * Prism composite event whose subscribers receive a single string payload.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    public class HorizontalEpcNavMenuEvent : CompositePresentationEvent<string>
    {
    }
}
