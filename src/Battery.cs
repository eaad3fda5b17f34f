/*
 * Shows an energy percentage that drops by one on each T or Y key press and loads scene 1 when it
 * runs out; the text refreshes only on the five-second timer, not on each press.
 */
using UnityEngine;
using TMPro;
using static UnityEngine.GraphicsBuffer;
using UnityEngine.SceneManagement;
using System.Numerics;

public class Battery : MonoBehaviour
{
    public TextMeshPro energyText;
    /// <summary>
    /// Starts at 100 and can go below zero between timer checks; for example, two presses at 1 give
    /// -1.
    /// </summary>
    private int energyLevel = 100;
    public Transform d1;
    public Transform d2;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("ReduceEnergy", 5f, 5f);
        UpdateEnergyDisplay();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.T) || Input.GetKeyDown(KeyCode.Y))
        {
            energyLevel--;

        }

        if (Input.GetKeyDown(KeyCode.E))
        {

        }
        if (Input.GetKeyDown(KeyCode.R))
        {

        }


    }


    public void UpdateEnergyDisplay()
    {
        energyText.text = energyLevel + "%";
    }


    public void ReduceEnergy()
    {
        UpdateEnergyDisplay();
        // Any value at or below zero is reset to 100 before scene 1 loads.
        if (energyLevel <= 0)
        {
            energyLevel = 100;
            UpdateEnergyDisplay();
            SceneManager.LoadScene(1);
        }
    }

    public bool IsEnergyEmpty()
    {
        return energyLevel <= 0;
    }

}
