// Stand-in for the SidarLoadingScreen overlay package: the overlay is logged, not drawn, and a fake
// load ends at once.
using System;
using UnityEngine;

namespace SidarLoadingScreen
{
    public class LoadingScreen
    {
        public static LoadingScreen Instance { get; } = new LoadingScreen();

        public void ShowLoadingScreen() => Debug.Log("Loading overlay shown");

        public void LoadFake(Action onLoaded) => onLoaded?.Invoke();
    }
}
