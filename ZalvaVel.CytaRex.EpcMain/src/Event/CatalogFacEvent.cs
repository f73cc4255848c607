/*
 * Prism event whose payload is FacLableEventModel; CatalogFacModel publishes it when checked.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class CatalogFacEvent : CompositePresentationEvent<ZalvaVel.CytaRex.EpcMain.Model.FacLableEventModel>
    {
    }
}
