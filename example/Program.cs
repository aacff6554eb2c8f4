using System;
using UnityEngine;

namespace Example
{
    /// <summary>The start: builds each scene in code, runs its frames, delivers its input and prints what each job gives.</summary>
    public static class Program
    {
        public static void Main()
        {
            Show("Inventory", InventoryScene.Run);
            Show("Components", ComponentsScene.Run);
            Show("Post-processing", PostProcessScene.Run);
            Show("Graph task converters", GraphTasksDemo.Run);
            Show("Save model", SaveModelDemo.Run);
        }

        static void Show(string title, Action job)
        {
            Console.WriteLine("== " + title + " ==");
            job();
            Engine.Reset();
            Console.WriteLine();
        }
    }
}
