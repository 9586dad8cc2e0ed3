using UnityEngine;

/// <summary>
/// Life.
/// </summary>
public class Life : MonoBehaviour
{
        /// <summary>
        /// The life on.
        /// </summary>
        public Sprite LifeOn;
        
        /// <summary>
        /// The life off.
        /// </summary>
        public Sprite LifeOff;
        
        /// <summary>
        /// Instance . It makes singleton object 
        /// </summary>
        private static Life instance;
        
        /// <summary>
        /// The life sprite.
        /// </summary>
        public SpriteRenderer[] LifeSprite;
		
		
		public static Life Instance
			{
                get { return instance; }
        }

        

        private void Awake ()
			{                
				instance = this;                
        }
		
		public void SetLife ()
			{                
				// Uses the current Life as the index, so Life must already be decremented and lie
				// within 0..LifeSprite.Length-1. With three icons, dropping to Life 2 turns off
				// icon 2.
				LifeSprite [GameManager.Instance.Life].sprite = LifeOff;                
        }
		
		public void ResetLife ()
			{
				
                // Turns every icon back on, whatever Life holds.
                foreach (SpriteRenderer sprite in LifeSprite) {
                        sprite.sprite = LifeOn;                        
                }
        }
}
