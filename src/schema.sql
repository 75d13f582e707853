-- The index of known pages that the check searches (see README.md, "The index").
CREATE TABLE IF NOT EXISTS pages (
    src text NOT NULL,          -- the page's address
    enginename text NOT NULL,   -- Ask, Bing, Google, GoogleBooks, GoogleScholar, Wikipedia or Yahoo
    content text NOT NULL       -- the page's text
);
