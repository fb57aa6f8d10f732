/*
 * Applies this assembly's Harmony patches when the game reaches its first module screen, then
 * shows a load notice in the game's message log.
 */
using HarmonyLib;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace TrueGifts
{
    public class SubModule : MBSubModuleBase
    {
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
            // PatchAll scans the calling assembly for classes marked with HarmonyPatch attributes;
            // the string is the Harmony instance id.
            new Harmony("LORVILOR.TrueGifts").PatchAll();
            Support.LogMessage("True Gifts Loaded");
        }
    }

    public static class Support
    {
        public static void LogMessage(string message)
        {
            InformationManager.DisplayMessage(new InformationMessage(message));
        }
    }
}
