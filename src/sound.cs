/*
 * Plays game sound effects from a fixed list of audio sources and does nothing while mute is set.
 * Slots 0 to 3 and 4 to 6 are picked at random on each call, and slots 7 to 11 each belong to one
 * event, so the list needs at least twelve entries.
 */
using UnityEngine;

public class sound : MonoBehaviour {

   
    public AudioSource[] audiosources;

    public bool mute;

    public void Playcoin()
    {

        if (!mute)
        {
            // Random.Range with integers excludes the upper bound, so r is 0 to 3 and each of the
            // four coin sounds has a one in four chance.
            int r = Random.Range(0, 4);

            if (r == 0)
            {
                audiosources[0].Play();
            }
            if (r == 1)
            {
                audiosources[1].Play();
            }
            if (r == 2)
            {
                audiosources[2].Play();
            }
            if (r == 3)
            {
                audiosources[3].Play();
            }
        }
    }

    public void Collectcoin()
    {
        if (!mute)
        {
            int r = Random.Range(0, 3);

            if (r == 0)
            {
                audiosources[4].Play();
            }
            if (r == 1)
            {
                audiosources[5].Play();
            }
            if (r == 2)
            {
                audiosources[6].Play();
            }
        }

    }


    public void Collectzonerecup()
    {
        if (!mute)
        {
            audiosources[7].Play();
        }

    }

    public void Playlevelup()
    {
        if (!mute)
        {
            audiosources[8].Play();
        }
    }

    public void Collectticket()
    {
        if (!mute)
        {
            audiosources[9].Play();
        }
    }
    public void Collectprize()
    {
        if (!mute)
        {
            audiosources[10].Play();
        }
    }

    public void Playselect()
    {
        if (!mute)
        {
            audiosources[11].Play();
        }
    }


}
