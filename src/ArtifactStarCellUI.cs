/*
 * Shows up to three star images, each visible once starLevel reaches its position; zero or less
 * hides all.
 */
using UnityEngine;
using UnityEngine.UI;


public class ArtifactStarCellUI : MonoBehaviour
{
    public Image star1,star2,star3;

    public void setLevel(int starLevel)
    {
        this.star1.gameObject.SetActive(starLevel >= 1);
        this.star2.gameObject.SetActive(starLevel >= 2);
        this.star3.gameObject.SetActive(starLevel >= 3);        
	}
}
