// Stand-in for the game's TaleWorlds assemblies: only the members that the module calls.
using System;
using System.Collections.Generic;

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot()
        {
        }
    }
}

namespace TaleWorlds.Core
{
    public class InformationMessage
    {
        public readonly string Information;

        public InformationMessage(string information)
        {
            Information = information;
        }
    }

    public static class InformationManager
    {
        /// <summary>
        /// This stub writes the text to the console, whereas the game shows it in its on-screen
        /// message log.
        /// </summary>
        public static void DisplayMessage(InformationMessage message)
        {
            Console.WriteLine(message.Information);
        }
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Hero
    {
        public int Gold;
        public bool IsFemale;
        public float Relation;
        public HeroTraits Traits = new HeroTraits();

        public float GetRelationWithPlayer()
        {
            return Relation;
        }

        public HeroTraits GetHeroTraits()
        {
            return Traits;
        }
    }

    public class HeroTraits
    {
        public int Honor, Generosity;
    }

    public class TraitObject
    {
    }

    public static class DefaultTraits
    {
        public static readonly TraitObject Generosity = new TraitObject();
    }

    public class TraitDeveloper
    {
        public readonly Dictionary<TraitObject, int> Xp = new Dictionary<TraitObject, int>();

        public void AddTraitXp(TraitObject trait, int xp)
        {
            Xp.TryGetValue(trait, out int total);
            Xp[trait] = total + xp;
        }
    }

    public class Campaign
    {
        public static Campaign Current;
        public readonly TraitDeveloper PlayerTraitDeveloper = new TraitDeveloper();
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultBarterModel
    {
        public virtual int CalculateOverpayRelationIncreaseCosts(Hero hero, float overpayAmount)
        {
            return (int)(overpayAmount / 1000f);
        }
    }
}
