/*
 * Shows a randomly chosen message in a TextMeshPro label, and the message changes with the number
 * of player deaths. Start subscribes to the static PlayerCharacterRespawn.OnDeath event and shows
 * one of the first two category texts. OnDestroy unsubscribes, because the static event outlives
 * this component.
 */
using TMPro;
using UnityEngine;

public class DeathCounter : MonoBehaviour
{
    int _deathCount = 0;
    public TextMeshProUGUI deathCountText;
    public TextMeshProUGUI[] deathCountCategories;

    void Start()
    {
        PlayerCharacterRespawn.OnDeath += OnPlayerDeath;
        if (_deathCount == 0)
        {
            // The integer overload of Random.Range excludes its maximum, so this picks index 0 or
            // 1.
            int _categoryNum = Random.Range(0, 2);
            deathCountText.text = deathCountCategories[_categoryNum].text;
        }
    }

    void OnDestroy()
    {
        PlayerCharacterRespawn.OnDeath -= OnPlayerDeath;
    }

    void OnPlayerDeath()
    {
        // Deaths that happen while the label is missing return here before the counter is
        // increased.
        if (deathCountText == null)
        {
            return;
        }
        // A death is counted only while an object tagged Player can be found.
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            _deathCount++;
            deathCountText.text = "死亡次数: " + _deathCount.ToString();
            // Each count picks the pair starting at twice the count: death 1 uses index 2 or 3 and
            // death 4 uses 8 or 9. The fifth and every later death use 10 or 11, so
            // deathCountCategories needs at least twelve entries.
            if (_deathCount == 1)
            {
                int _categoryNum = Random.Range(0, 2);
                int _categoryNumFinal = 2 + _categoryNum;
                deathCountText.text = deathCountCategories[_categoryNumFinal].text;
            }
            else if (_deathCount == 2)
            {
                int _categoryNum = Random.Range(0, 2);
                int _categoryNumFinal = 4 + _categoryNum;
                deathCountText.text = deathCountCategories[_categoryNumFinal].text;
            }
            else if (_deathCount == 3)
            {
                int _categoryNum = Random.Range(0, 2);
                int _categoryNumFinal = 6 + _categoryNum;
                deathCountText.text = deathCountCategories[_categoryNumFinal].text;
            }
            else if (_deathCount == 4)
            {
                int _categoryNum = Random.Range(0, 2);
                int _categoryNumFinal = 8 + _categoryNum;
                deathCountText.text = deathCountCategories[_categoryNumFinal].text;
            }
            else
            {
                int _categoryNum = Random.Range(0, 2);
                int _categoryNumFinal = 10 + _categoryNum;
                deathCountText.text = deathCountCategories[_categoryNumFinal].text;
            }
        }
    }
}
