/*
 * Shows one help page at a time while the title screen is in its help state and hides the whole
 * help group otherwise; ClickNextPage advances and wraps around.
 */
using UnityEngine;

public class HelpScene : MonoBehaviour {

 
 public GameObject[] help_page;

 private int help_index;

 public TitleBase title_base;

 public GameObject help_page_all;

	// Use this for initialization
	void Start () {
    ChangeHelpPage(help_index);
	}
	
	// Update is called once per frame
	void Update () {
    if(title_base.SceneState == TitleBase.SCENE_HELP )
    {
      if( help_page_all.activeSelf == false)
      {
        help_page_all.SetActive(true);
      }
    }
    else
    {
      if( help_page_all.activeSelf == true)
      {
        help_page_all.SetActive(false);
      }
    }
	}

 public void ChangeHelpPage(int index)
 {
  for( int i = 0 ; i < help_page.Length ; i++ )
  {
   if( i == index )
   {
    help_page[i].gameObject.SetActive(true);
   }
   else
   {
    help_page[i].gameObject.SetActive(false);
   }
  }
 }


 void ClickNextPage()
 {
  help_index++;

  // With three pages, index 2 advances to 3 and wraps to 0.
  if( help_index >= help_page.Length )
  {
   help_index = 0;
  }

  ChangeHelpPage(help_index);
 }

}
