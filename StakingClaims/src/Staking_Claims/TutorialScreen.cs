/*
 * Shows a three-page tutorial overlay as a child node. Tapping the page or the tick button moves
 * to the next page, and a tap on the last page or on the cross closes it. Closing clears the
 * active flag, sets the page index back to 0 and detaches the node. The node counts as active
 * exactly while it is given a non-null parent.
 */
using System;

using DraviRia.Utils;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Staking_Claims
{
    public class TutorialScreen : GTNode
    {
        #region Properties
        public bool IsActive
        {
            get { return m_isActive; }
            set { m_isActive = value; }
        }

        public override GTNode Parent
        {
            set
            {
                // Attaching to any parent turns the tutorial on, and setting a null parent turns
                // it off.
                m_isActive = value != null;
                base.Parent = value;
            }
        }

        #endregion

        #region Variables
        Texture2D[] m_screens;
        int m_currentScreenNumber;
        GTButton m_tutorialScreen;
        bool m_isActive;
        #endregion

        #region Initialization
        public TutorialScreen(ContentManager p_content)
        {
            m_currentScreenNumber = 0;
            m_isActive = false;
            LoadContent(p_content);
        }

        private void LoadContent(ContentManager p_content)
        {
            m_screens = new Texture2D[3];
            m_screens[0] = p_content.Load<Texture2D>("ScalableAssets/tutorial/SC_tutorial_step_1_001");
            m_screens[1] = p_content.Load<Texture2D>("ScalableAssets/tutorial/SC_tutorial_step_2_002");
            m_screens[2] = p_content.Load<Texture2D>("ScalableAssets/tutorial/SC_tutorial_step_3_003");

            GTButton yesButton = new GTButton(p_content.Load<Texture2D>("ScalableAssets/tutorial/SC_tutorial_TIC_button"));
            // Centres the tick under the first page and puts its top on the page's bottom edge,
            // e.g. page 800 and button 100 give x 350; z 2 places it in front.
            yesButton.Position = new Vector3((m_screens[0].Width - yesButton.Width) / 2, m_screens[0].Height, 2);
            yesButton.EvtClick += new ButtonEventHandler(OnBtnNext);

            m_tutorialScreen = new GTButton(m_screens[0]);
            m_tutorialScreen.EvtClick += new ButtonEventHandler(OnBtnNext);

            GTButton noButton = new GTButton(p_content.Load<Texture2D>("ScalableAssets/tutorial/SC_tutorial_CROSS_button"));
            // Puts the cross near the top-right corner: page 800 and button 80 give x 800 - 40 -
            // 70 = 690.
            noButton.Position = new Vector3(m_screens[0].Width - noButton.Width / 2 - 70, 0, 2);
            noButton.EvtClick += new ButtonEventHandler(OnBtnClose);

            // The node's size is the page plus half of each button.
            Width = m_screens[0].Width + noButton.Width / 2;
            Height = m_screens[0].Height + yesButton.Height / 2;

            AddChild(yesButton);
            AddChild(noButton);
            AddChild(m_tutorialScreen);
        }
        #endregion

        #region Button Events
        private void OnBtnNext(object sender, EventArgs e)
        {
            // The index is increased before the check. With three pages, the first two taps show
            // pages two and three, and the third tap makes the index 3, which closes the tutorial
            // without changing the image.
            if (++m_currentScreenNumber >= m_screens.Length)
            {
                Close();
                return;
            }

            // Only the Normal state image is swapped.
            m_tutorialScreen.SetImage(m_screens[m_currentScreenNumber], GTButton.ButtonState.Normal);
        }

        private void OnBtnClose(object sender, EventArgs e)
        {
            Close();
        }

        private void Close()
        {
            m_isActive = false;
            m_currentScreenNumber = 0;
            RemoveFromParent();
        }

        #endregion
    }
}
