/*
 * Provides a global publish/subscribe channel per type argument: each T has its own static
 * listener set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Dorlavio.Common.Events
{
	public abstract class StaticEvent<T>
	{
		/// <summary>
		/// A set, so adding one delegate twice keeps a single entry.
		/// </summary>
		private static readonly HashSet<Action<T>> Listeners = new HashSet<Action<T>>();

		public static void AddListener(Action<T> listener)
		{
			Listeners.Add(listener);
		}

		public static void RemoveListener(Action<T> listener)
		{
			Listeners.Remove(listener);
		}

		public static void Trigger(T payload)
		{
			// Iterates a copy, so listeners may unsubscribe while triggered; exceptions are logged
			// per listener.
			foreach (var listener in Listeners.ToList())
			{
				try
				{
					listener(payload);
				}
				catch (Exception exception)
				{
					Debug.LogException(exception);
				}
			}
		}
	}
}
