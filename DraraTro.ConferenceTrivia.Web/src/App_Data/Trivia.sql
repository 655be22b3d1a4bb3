CREATE TABLE QuestionAndAnswers (
    Id int PRIMARY KEY NOT NULL,
    Question text NOT NULL,
    Answer text NOT NULL,
    QuestionImageUrl text,
    AnswerImageUrl text,
    Hint text
);
