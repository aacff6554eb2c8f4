/*
 * Keeps a fixed pool of floating-text objects, made inactive in Awake and reached through the
 * static Instance. Create takes the last free entry, or recycles the entry that has been in use
 * longest when none is free, then resets it and applies the configuration for the category. It
 * returns null while the manager is disabled. Destroy deactivates an entry and moves it back to
 * the free list. GetDirection returns random directions whose horizontal side alternates on each
 * call, with one alternation for enemy categories and a separate one for player categories.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class FloatingTextManager : MonoBehaviour
{
    [SerializeField]
    private FloatingText.Configuration[] m_floatingTextConfig;
    [SerializeField]
    private FloatingText m_floatingTextPrefab;
    [SerializeField]
    private Camera m_uiCamera;
    [SerializeField]
    private bool m_enabled = true;
    [SerializeField]
    private int m_poolSize = 20;
    private static FloatingTextManager m_instance;

    /// <summary>
    /// In-use entries, kept in the order they were handed out, because Create appends to the end.
    /// </summary>
    private List<FloatingText> m_used;
    private List<FloatingText> m_freeList;

    private CategoryState m_enemyCategoryState = new CategoryState();
    private CategoryState m_playerCategoryState = new CategoryState();

    public static FloatingTextManager Instance
    {
        get
        {
            return m_instance;
        }
    }

    public Camera UICamera
    {
        get
        {
            return m_uiCamera;
        }
    }

    private void Awake ()
    {
        m_instance = this;

        m_used = new List<FloatingText>(m_poolSize);
        m_freeList = new List<FloatingText>(m_poolSize);
        for (int i = 0; i < m_poolSize; i++)
        {
            FloatingText text = Instantiate(m_floatingTextPrefab);
            text.gameObject.SetActive(false);
            text.transform.parent = transform;
            m_freeList.Add(text);
        }
    }

    private void OnDestroy ()
    {
        m_instance = null;
    }

    public FloatingText Create (FloatingText.Category a_category, Vector3 a_worldPosition, bool a_convertToScreenPosition = true)
    {
        FloatingText floatingText = null;
        if (m_enabled)
        {
            if (m_freeList.Count > 0)
            {
                floatingText = m_freeList[m_freeList.Count - 1];
                m_freeList.RemoveAt(m_freeList.Count - 1);
            }
            if (floatingText == null)
            {
                // No free entry, so the front of m_used is reused. It is the one handed out
                // longest ago that has not been returned.
                floatingText = m_used[0];
                m_used.RemoveAt(0);
            }

            floatingText.gameObject.SetActive(true);
            floatingText.Reset();
            floatingText.WorldPosition = a_worldPosition;
            floatingText.ConvertToScreenPosition = a_convertToScreenPosition;
            // The category's integer value indexes the configuration array, so the array order
            // must match the enum.
            floatingText.Config = m_floatingTextConfig[(int)a_category];
            m_used.Add(floatingText);
        }
        // Null when m_enabled is false, so callers must check the result.
        return floatingText;
    }

    public void Destroy (FloatingText a_floatingText)
    {
        a_floatingText.gameObject.SetActive(false);
        m_used.Remove(a_floatingText);
        m_freeList.Add(a_floatingText);
    }

    public Vector3 GetDirection (FloatingText.Category a_category)
    {
        return GetDirection(a_category, 30f, 150f);
    }

    public Vector3 GetDirection (FloatingText.Category a_category, float a_minDegrees, float a_maxDegrees)
    {
        CategoryState info = m_enemyCategoryState;
        // Every category from PlayerDamage onward in the enum shares the player state. All earlier
        // categories share the enemy state.
        if (a_category >= FloatingText.Category.PlayerDamage)
        {
            info = m_playerCategoryState;
        }

        // The angle is measured from straight up. With the default 30 to 150 degrees, 30 gives x =
        // ±0.5 and y ≈ 0.87, 90 gives x = ±1 and y = 0, and 150 gives y ≈ -0.87.
        float angle = UnityEngine.Random.Range(a_minDegrees, a_maxDegrees) * Mathf.Deg2Rad;
        float xPos = Mathf.Sin(angle) * info.LastSign;
        float yPos = Mathf.Cos(angle);
        float zPos = 0f;

        // The sign flips so that the next call for the same group goes to the opposite side.
        info.LastSign *= -1f;
        return new Vector3(xPos, yPos, zPos);
    }

    /// <summary>
    /// A class rather than a struct, so flipping LastSign through the local info changes the stored
    /// state.
    /// </summary>
    private class CategoryState
    {
        public float LastSign;

        public CategoryState ()
        {
            LastSign = 1f;
        }
    }
}
