/*
 * Untyped payload for combat events: up to four positional objects plus an array, filled by the
 * constructor matching the argument count. Slots not set stay null, so each receiver must know
 * which slots its event uses.
 */
using UnityEngine;

public class CombatEventData  
{
	public object	 m_FirstObject = null;   
	public object    m_SecondObject = null;    
	public object    m_ThirdObject = null;    
	public object    m_ForthObject = null;    
	public object[]  m_ObjectArrary = null; 
		
	public CombatEventData(object [] _ObjectArrary)
	{
		m_ObjectArrary = _ObjectArrary;
	}	
	public CombatEventData(object _t)
	{
		m_FirstObject = _t;
	} 
	
	/// <summary>
	/// CombatSystem's Actor_Create handling reads this form: an int uid in the first slot and the
	/// iCombatInstance in the second.
	/// </summary>
	public CombatEventData(object _t, object _u)
	{
		m_FirstObject = _t; m_SecondObject = _u;
	}
	public CombatEventData(object _t, object _u, object _v)
	{
		m_FirstObject = _t; m_SecondObject = _u; m_ThirdObject = _v;
	}
	public CombatEventData(object _t, object _u, object _v, object _w)
	{
		m_FirstObject = _t; m_SecondObject = _u; m_ThirdObject = _v; m_ForthObject = _w;
	} 
	public CombatEventData(object _t, object _u, object _v, object[] _ObjectArrary)
	{
		m_FirstObject = _t; m_SecondObject = _u; m_ThirdObject = _v;
		m_ObjectArrary = _ObjectArrary;
	} 
}
