/*
 * Declares a hot-key service that attaches key bindings to a UI element, lets callers subscribe
 * handlers per HotKeys value with a Prism ThreadOption, unsubscribes all of them, and publishes a
 * named hot-key command, plus the enum of recognized keys.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Common.Views.Interface
{
    public interface IHotKeyService
    {
        void RegistHotKey(UIElement element);
        void SubscribeHotKey(HotKeys hotKey, System.Action<string> hotKeyCommand, ThreadOption threadOption);
        void UnSubscribeAllHotKey();
        void PublishHotKeyCommand(string hotKey);
    }

    public enum HotKeys
    {
        HotKeyNew, HotKeyDelete, HotKeySave, HotKeyPrint, HotKeyHistory, HotKeyEPC, HotKeyStore, HotKeyPrice, HotKeyOrder, HotKeyEsc, HotKeyEnter, HotKeyPartAdd, HotKeyPartDelete,
        HotKeyStorage, HotKeyPartsReturn, HotKeyPublish, HotKeyQuery, HotKeyAdvanQuery, HotKeyReSetPwd, HotKeyRefresh, HotKeyAudit, HotKeyEnd, HotKey_PrintCode, HotKeyExport,
        HotKeyClone, HotKeyAddUrgent, HotKeyImport, HotKeyCopy, HotKeyImportOrder
    }
}
