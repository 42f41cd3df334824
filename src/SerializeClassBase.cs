/*
 * Per-type singleton that owns one background thread. About once a second, the thread drains
 * queued reads and then queued writes through the overridable ReadFile and WriteFile. SaveData and
 * GetData only enqueue under m_queueLock, so they return at once. Read callbacks run on the
 * background thread, not Unity's main thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
public class SerializeClassBase<T, S> where T : ChatData where S : new()
{
	public delegate void LocalDataReadDelegate(List<T> dataList);
	/// <summary>
	/// Callbacks line up with m_readThreadQueue by position; GetData enqueues both under one lock
	/// so each pair stays aligned.
	/// </summary>
	private Queue<LocalDataReadDelegate> m_onReadDoneDelegateQueue = new Queue<LocalDataReadDelegate>();
	private bool m_threadStart = true;
	private Queue<T> m_writeThreadQueue = new Queue<T>();
	private Queue<string> m_readThreadQueue = new Queue<string>();
	private readonly object m_queueLock = new object();
	private Thread m_thread;
	private static S m_instance;
	/// <summary>
	/// The constructor starts the worker thread, so the first access to Instance also starts it.
	/// </summary>
	public static S Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = Activator.CreateInstance<S>();
			}
			return m_instance;
		}
	}
	public SerializeClassBase()
	{
		m_thread = new Thread(ThreadAsync);
		m_thread.Start();
	}
	protected virtual void WriteFile(T data)
	{
	}
	protected virtual List<T> ReadFile(string arg)
	{
		Debug.Log("父类");
		return null;
	}
	public void SaveData(T data)
	{
		lock (m_queueLock)
		{
			m_writeThreadQueue.Enqueue(data);
		}
	}
	public void GetData(string arg, LocalDataReadDelegate del)
	{
		lock (m_queueLock)
		{
			m_readThreadQueue.Enqueue(arg);
			m_onReadDoneDelegateQueue.Enqueue(del);
		}
	}
	private void ThreadAsync()
	{
		while (m_threadStart)
		{
			while (m_readThreadQueue.Count > 0)
			{
				LocalDataReadDelegate del;
				string arg;
				lock (m_queueLock)
				{
					Debug.Log("m_onReadDoneDelegateQueue" + m_onReadDoneDelegateQueue.Count);
					Debug.Log(m_onReadDoneDelegateQueue.Peek());
					del = m_onReadDoneDelegateQueue.Dequeue();
					arg = m_readThreadQueue.Dequeue();
				}
				// The callback runs outside the lock, so new requests can be queued while a file
				// is being read.
				del(ReadFile(arg));
			}
			while (m_writeThreadQueue.Count > 0)
			{
				T item;
				lock (m_queueLock)
				{
					item = m_writeThreadQueue.Dequeue();
				}
				WriteFile(item);
			}
			// New work waits up to one second before it is picked up.
			Thread.Sleep(1000);
		}
	}
	/// <summary>
	/// The loop exits after its current pass and sleep; items still queued are left unprocessed.
	/// </summary>
	public void StopThread()
	{
		m_threadStart = false;
	}
}
