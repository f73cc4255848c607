/*
 * Prism event type; publishers send and subscribers receive one string.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    public class EpcNavMenuEvent : CompositePresentationEvent<string>
    {
    }
}
