// Stand-in for the game's launcher: loads a module as the game does, then runs one barter.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;

namespace TaleWorlds.MountAndBlade
{
    public static class Launcher
    {
        public static void LoadModule(string folder)
        {
            // This stub reads only the first SubModule entry and calls only
            // OnBeforeInitialModuleScreenSetAsRoot, whereas the game loads every listed submodule
            // and calls OnSubModuleLoad first.
            XElement subModule = XDocument.Load(Path.Combine(folder, "SubModule.xml")).Root.Element("SubModules").Element("SubModule");
            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, subModule.Element("DLLName").Attribute("value").Value));
            ((MBSubModuleBase)assembly.CreateInstance(subModule.Element("SubModuleClassType").Attribute("value").Value)).OnBeforeInitialModuleScreenSetAsRoot();
        }

        public static void Main(string[] args)
        {
            LoadModule(args[0]);
            Campaign.Current = new Campaign();
            var hero = new Hero { Gold = int.Parse(args[1]), Relation = float.Parse(args[2]), IsFemale = bool.Parse(args[3]), Traits = { Honor = int.Parse(args[4]), Generosity = int.Parse(args[5]) } };
            int gain = new DefaultBarterModel().CalculateOverpayRelationIncreaseCosts(hero, float.Parse(args[6]));
            Campaign.Current.PlayerTraitDeveloper.Xp.TryGetValue(DefaultTraits.Generosity, out int xp);
            Console.WriteLine($"Relation gained: {gain}, generosity XP: {xp}");
        }
    }
}
