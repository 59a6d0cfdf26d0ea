/*
 * Shows and hides menus, with one object per component type. ShowMenu creates a GameObject named
 * after the type on first use and only reactivates it after that. HideMenu throws
 * KeyNotFoundException for a type that was never shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Tanks.Managers
{
	public static class MenuController
	{
		private static readonly Dictionary<Type, GameObject> menus = new Dictionary<Type, GameObject>();

		public static void ShowMenu<T>() where T : MonoBehaviour, new()
		{
			GameObject menu;
			if (!MenuController.menus.TryGetValue(typeof(T), out menu))
			{
				menu = MenuController.menus[typeof(T)] = new GameObject(typeof(T).Name);
				menu.AddComponent<T>();
			}
			menu.SetActive(true);
			Debug.Log("ShowMenu " + typeof(T).Name);
		}

		public static void HideMenu<T>()
		{
			MenuController.menus[typeof(T)].SetActive(false);
			Debug.Log("HideMenu " + typeof(T).Name);
		}
	}
}
